namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C25___231215___SubGroup {
            get {
                return ResourceManager.GetString("C25___231215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231216___MainGroup {
            get {
                return ResourceManager.GetString("C25___231216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231216___Name {
            get {
                return ResourceManager.GetString("C25___231216___Name", resourceCulture);
            }
        }
        
        internal static string C25___231216___SubGroup {
            get {
                return ResourceManager.GetString("C25___231216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231217___MainGroup {
            get {
                return ResourceManager.GetString("C25___231217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231217___Name {
            get {
                return ResourceManager.GetString("C25___231217___Name", resourceCulture);
            }
        }
        
        internal static string C25___231217___SubGroup {
            get {
                return ResourceManager.GetString("C25___231217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231218___MainGroup {
            get {
                return ResourceManager.GetString("C25___231218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231218___Name {
            get {
                return ResourceManager.GetString("C25___231218___Name", resourceCulture);
            }
        }
        
        internal static string C25___231218___SubGroup {
            get {
                return ResourceManager.GetString("C25___231218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231219___MainGroup {
            get {
                return ResourceManager.GetString("C25___231219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231219___Name {
            get {
                return ResourceManager.GetString("C25___231219___Name", resourceCulture);
            }
        }
        
        internal static string C25___231219___SubGroup {
            get {
                return ResourceManager.GetString("C25___231219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231220___MainGroup {
            get {
                return ResourceManager.GetString("C25___231220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231220___Name {
            get {
                return ResourceManager.GetString("C25___231220___Name", resourceCulture);
            }
        }
        
        internal static string C25___231220___SubGroup {
            get {
                return ResourceManager.GetString("C25___231220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231221___MainGroup {
            get {
                return ResourceManager.GetString("C25___231221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231221___Name {
            get {
                return ResourceManager.GetString("C25___231221___Name", resourceCulture);
            }
        }
        
        internal static string C25___231221___SubGroup {
            get {
                return ResourceManager.GetString("C25___231221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231222___MainGroup {
            get {
                return ResourceManager.GetString("C25___231222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231222___Name {
            get {
                return ResourceManager.GetString("C25___231222___Name", resourceCulture);
            }
        }
        
        internal static string C25___231222___SubGroup {
            get {
                return ResourceManager.GetString("C25___231222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231223___MainGroup {
            get {
                return ResourceManager.GetString("C25___231223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231223___Name {
            get {
                return ResourceManager.GetString("C25___231223___Name", resourceCulture);
            }
        }
        
        internal static string C25___231223___SubGroup {
            get {
                return ResourceManager.GetString("C25___231223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231224___MainGroup {
            get {
                return ResourceManager.GetString("C25___231224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231224___Name {
            get {
                return ResourceManager.GetString("C25___231224___Name", resourceCulture);
            }
        }
        
        internal static string C25___231224___SubGroup {
            get {
                return ResourceManager.GetString("C25___231224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231225___MainGroup {
            get {
                return ResourceManager.GetString("C25___231225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231225___Name {
            get {
                return ResourceManager.GetString("C25___231225___Name", resourceCulture);
            }
        }
        
        internal static string C25___231225___SubGroup {
            get {
                return ResourceManager.GetString("C25___231225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231226___MainGroup {
            get {
                return ResourceManager.GetString("C25___231226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231226___Name {
            get {
                return ResourceManager.GetString("C25___231226___Name", resourceCulture);
            }
        }
        
        internal static string C25___231226___SubGroup {
            get {
                return ResourceManager.GetString("C25___231226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231227___MainGroup {
            get {
                return ResourceManager.GetString("C25___231227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231227___Name {
            get {
                return ResourceManager.GetString("C25___231227___Name", resourceCulture);
            }
        }
        
        internal static string C25___231227___SubGroup {
            get {
                return ResourceManager.GetString("C25___231227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231228___MainGroup {
            get {
                return ResourceManager.GetString("C25___231228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231228___Name {
            get {
                return ResourceManager.GetString("C25___231228___Name", resourceCulture);
            }
        }
        
        internal static string C25___231228___SubGroup {
            get {
                return ResourceManager.GetString("C25___231228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231229___MainGroup {
            get {
                return ResourceManager.GetString("C25___231229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231229___Name {
            get {
                return ResourceManager.GetString("C25___231229___Name", resourceCulture);
            }
        }
        
        internal static string C25___231229___SubGroup {
            get {
                return ResourceManager.GetString("C25___231229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231230___MainGroup {
            get {
                return ResourceManager.GetString("C25___231230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231230___Name {
            get {
                return ResourceManager.GetString("C25___231230___Name", resourceCulture);
            }
        }
        
        internal static string C25___231230___SubGroup {
            get {
                return ResourceManager.GetString("C25___231230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___231231___MainGroup {
            get {
                return ResourceManager.GetString("C25___231231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___231231___Name {
            get {
                return ResourceManager.GetString("C25___231231___Name", resourceCulture);
            }
        }
        
        internal static string C25___231231___SubGroup {
            get {
                return ResourceManager.GetString("C25___231231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232708___MainGroup {
            get {
                return ResourceManager.GetString("C25___232708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232708___Name {
            get {
                return ResourceManager.GetString("C25___232708___Name", resourceCulture);
            }
        }
        
        internal static string C25___232708___SubGroup {
            get {
                return ResourceManager.GetString("C25___232708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232709___MainGroup {
            get {
                return ResourceManager.GetString("C25___232709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232709___Name {
            get {
                return ResourceManager.GetString("C25___232709___Name", resourceCulture);
            }
        }
        
        internal static string C25___232709___SubGroup {
            get {
                return ResourceManager.GetString("C25___232709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232710___MainGroup {
            get {
                return ResourceManager.GetString("C25___232710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232710___Name {
            get {
                return ResourceManager.GetString("C25___232710___Name", resourceCulture);
            }
        }
        
        internal static string C25___232710___SubGroup {
            get {
                return ResourceManager.GetString("C25___232710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____0___Name {
            get {
                return ResourceManager.GetString("C25___232711_____0___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____1___Name {
            get {
                return ResourceManager.GetString("C25___232711_____1___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____3___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____3___Name {
            get {
                return ResourceManager.GetString("C25___232711_____3___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____3___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____5___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____5___Name {
            get {
                return ResourceManager.GetString("C25___232711_____5___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____5___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____6___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____6___Name {
            get {
                return ResourceManager.GetString("C25___232711_____6___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____6___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711_____7___Name {
            get {
                return ResourceManager.GetString("C25___232711_____7___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711_____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711_____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711___MainGroup {
            get {
                return ResourceManager.GetString("C25___232711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232711___Name {
            get {
                return ResourceManager.GetString("C25___232711___Name", resourceCulture);
            }
        }
        
        internal static string C25___232711___SubGroup {
            get {
                return ResourceManager.GetString("C25___232711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232717___MainGroup {
            get {
                return ResourceManager.GetString("C25___232717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232717___Name {
            get {
                return ResourceManager.GetString("C25___232717___Name", resourceCulture);
            }
        }
        
        internal static string C25___232717___SubGroup {
            get {
                return ResourceManager.GetString("C25___232717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___232718___MainGroup {
            get {
                return ResourceManager.GetString("C25___232718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___232718___Name {
            get {
                return ResourceManager.GetString("C25___232718___Name", resourceCulture);
            }
        }
        
        internal static string C25___232718___SubGroup {
            get {
                return ResourceManager.GetString("C25___232718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___250000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____0___Name {
            get {
                return ResourceManager.GetString("C25___250000____0___Name", resourceCulture);
            }
        }
        
        internal static string C25___250000____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___250000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___250000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____1___Name {
            get {
                return ResourceManager.GetString("C25___250000____1___Name", resourceCulture);
            }
        }
        
        internal static string C25___250000____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___250000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___250000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000____7___Name {
            get {
                return ResourceManager.GetString("C25___250000____7___Name", resourceCulture);
            }
        }
        
        internal static string C25___250000____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___250000____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000___MainGroup {
            get {
                return ResourceManager.GetString("C25___250000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250000___Name {
            get {
                return ResourceManager.GetString("C25___250000___Name", resourceCulture);
            }
        }
        
        internal static string C25___250000___SubGroup {
            get {
                return ResourceManager.GetString("C25___250000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C25___250001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____102___Name {
            get {
                return ResourceManager.GetString("C25___250001_____102___Name", resourceCulture);
            }
        }
        
        internal static string C25___250001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C25___250001_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C25___250001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____105___Name {
            get {
                return ResourceManager.GetString("C25___250001_____105___Name", resourceCulture);
            }
        }
        
        internal static string C25___250001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C25___250001_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C25___250001_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001_____110___Name {
            get {
                return ResourceManager.GetString("C25___250001_____110___Name", resourceCulture);
            }
        }
        
        internal static string C25___250001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C25___250001_____110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001___MainGroup {
            get {
                return ResourceManager.GetString("C25___250001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250001___Name {
            get {
                return ResourceManager.GetString("C25___250001___Name", resourceCulture);
            }
        }
        
        internal static string C25___250001___SubGroup {
            get {
                return ResourceManager.GetString("C25___250001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250002___MainGroup {
            get {
                return ResourceManager.GetString("C25___250002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250002___Name {
            get {
                return ResourceManager.GetString("C25___250002___Name", resourceCulture);
            }
        }
        
        internal static string C25___250002___SubGroup {
            get {
                return ResourceManager.GetString("C25___250002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250003___MainGroup {
            get {
                return ResourceManager.GetString("C25___250003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250003___Name {
            get {
                return ResourceManager.GetString("C25___250003___Name", resourceCulture);
            }
        }
        
        internal static string C25___250003___SubGroup {
            get {
                return ResourceManager.GetString("C25___250003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250004___MainGroup {
            get {
                return ResourceManager.GetString("C25___250004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250004___Name {
            get {
                return ResourceManager.GetString("C25___250004___Name", resourceCulture);
            }
        }
        
        internal static string C25___250004___SubGroup {
            get {
                return ResourceManager.GetString("C25___250004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250005___Description {
            get {
                return ResourceManager.GetString("C25___250005___Description", resourceCulture);
            }
        }
        
        internal static string C25___250005___MainGroup {
            get {
                return ResourceManager.GetString("C25___250005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250005___Name {
            get {
                return ResourceManager.GetString("C25___250005___Name", resourceCulture);
            }
        }
        
        internal static string C25___250005___SubGroup {
            get {
                return ResourceManager.GetString("C25___250005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250110___Description {
            get {
                return ResourceManager.GetString("C25___250110___Description", resourceCulture);
            }
        }
        
        internal static string C25___250110___MainGroup {
            get {
                return ResourceManager.GetString("C25___250110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250110___Name {
            get {
                return ResourceManager.GetString("C25___250110___Name", resourceCulture);
            }
        }
        
        internal static string C25___250110___SubGroup {
            get {
                return ResourceManager.GetString("C25___250110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250111___MainGroup {
            get {
                return ResourceManager.GetString("C25___250111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250111___Name {
            get {
                return ResourceManager.GetString("C25___250111___Name", resourceCulture);
            }
        }
        
        internal static string C25___250111___SubGroup {
            get {
                return ResourceManager.GetString("C25___250111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___250120____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120____0___Name {
            get {
                return ResourceManager.GetString("C25___250120____0___Name", resourceCulture);
            }
        }
        
        internal static string C25___250120____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___250120____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___250120____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120____1___Name {
            get {
                return ResourceManager.GetString("C25___250120____1___Name", resourceCulture);
            }
        }
        
        internal static string C25___250120____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___250120____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120___MainGroup {
            get {
                return ResourceManager.GetString("C25___250120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250120___Name {
            get {
                return ResourceManager.GetString("C25___250120___Name", resourceCulture);
            }
        }
        
        internal static string C25___250120___SubGroup {
            get {
                return ResourceManager.GetString("C25___250120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250122___MainGroup {
            get {
                return ResourceManager.GetString("C25___250122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250122___Name {
            get {
                return ResourceManager.GetString("C25___250122___Name", resourceCulture);
            }
        }
        
        internal static string C25___250122___SubGroup {
            get {
                return ResourceManager.GetString("C25___250122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250124___MainGroup {
            get {
                return ResourceManager.GetString("C25___250124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250124___Name {
            get {
                return ResourceManager.GetString("C25___250124___Name", resourceCulture);
            }
        }
        
        internal static string C25___250124___SubGroup {
            get {
                return ResourceManager.GetString("C25___250124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250126___MainGroup {
            get {
                return ResourceManager.GetString("C25___250126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250126___Name {
            get {
                return ResourceManager.GetString("C25___250126___Name", resourceCulture);
            }
        }
        
        internal static string C25___250126___SubGroup {
            get {
                return ResourceManager.GetString("C25___250126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250127___MainGroup {
            get {
                return ResourceManager.GetString("C25___250127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250127___Name {
            get {
                return ResourceManager.GetString("C25___250127___Name", resourceCulture);
            }
        }
        
        internal static string C25___250127___SubGroup {
            get {
                return ResourceManager.GetString("C25___250127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250128___MainGroup {
            get {
                return ResourceManager.GetString("C25___250128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250128___Name {
            get {
                return ResourceManager.GetString("C25___250128___Name", resourceCulture);
            }
        }
        
        internal static string C25___250128___SubGroup {
            get {
                return ResourceManager.GetString("C25___250128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250129___MainGroup {
            get {
                return ResourceManager.GetString("C25___250129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250129___Name {
            get {
                return ResourceManager.GetString("C25___250129___Name", resourceCulture);
            }
        }
        
        internal static string C25___250129___SubGroup {
            get {
                return ResourceManager.GetString("C25___250129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___250130___MainGroup {
            get {
                return ResourceManager.GetString("C25___250130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___250130___Name {
            get {
                return ResourceManager.GetString("C25___250130___Name", resourceCulture);
            }
        }
        
        internal static string C25___250130___SubGroup {
            get {
                return ResourceManager.GetString("C25___250130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___254001___MainGroup {
            get {
                return ResourceManager.GetString("C25___254001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___254001___Name {
            get {
                return ResourceManager.GetString("C25___254001___Name", resourceCulture);
            }
        }
        
        internal static string C25___254001___SubGroup {
            get {
                return ResourceManager.GetString("C25___254001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___254002___MainGroup {
            get {
                return ResourceManager.GetString("C25___254002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___254002___Name {
            get {
                return ResourceManager.GetString("C25___254002___Name", resourceCulture);
            }
        }
        
        internal static string C25___254002___SubGroup {
            get {
                return ResourceManager.GetString("C25___254002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___254003___MainGroup {
            get {
                return ResourceManager.GetString("C25___254003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___254003___Name {
            get {
                return ResourceManager.GetString("C25___254003___Name", resourceCulture);
            }
        }
        
        internal static string C25___254003___SubGroup {
            get {
                return ResourceManager.GetString("C25___254003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C25___255000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____0___Name {
            get {
                return ResourceManager.GetString("C25___255000____0___Name", resourceCulture);
            }
        }
        
        internal static string C25___255000____0___SubGroup {
            get {
                return ResourceManager.GetString("C25___255000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C25___255000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____1___Name {
            get {
                return ResourceManager.GetString("C25___255000____1___Name", resourceCulture);
            }
        }
        
        internal static string C25___255000____1___SubGroup {
            get {
                return ResourceManager.GetString("C25___255000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C25___255000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000____7___Name {
            get {
                return ResourceManager.GetString("C25___255000____7___Name", resourceCulture);
            }
        }
        
        internal static string C25___255000____7___SubGroup {
            get {
                return ResourceManager.GetString("C25___255000____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000___MainGroup {
            get {
                return ResourceManager.GetString("C25___255000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255000___Name {
            get {
                return ResourceManager.GetString("C25___255000___Name", resourceCulture);
            }
        }
        
        internal static string C25___255000___SubGroup {
            get {
                return ResourceManager.GetString("C25___255000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C25___255001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____102___Name {
            get {
                return ResourceManager.GetString("C25___255001_____102___Name", resourceCulture);
            }
        }
        
        internal static string C25___255001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C25___255001_____102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C25___255001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____105___Name {
            get {
                return ResourceManager.GetString("C25___255001_____105___Name", resourceCulture);
            }
        }
        
        internal static string C25___255001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C25___255001_____105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C25___255001_____110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001_____110___Name {
            get {
                return ResourceManager.GetString("C25___255001_____110___Name", resourceCulture);
            }
        }
        
        internal static string C25___255001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C25___255001_____110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001___MainGroup {
            get {
                return ResourceManager.GetString("C25___255001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255001___Name {
            get {
                return ResourceManager.GetString("C25___255001___Name", resourceCulture);
            }
        }
        
        internal static string C25___255001___SubGroup {
            get {
                return ResourceManager.GetString("C25___255001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255002___MainGroup {
            get {
                return ResourceManager.GetString("C25___255002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255002___Name {
            get {
                return ResourceManager.GetString("C25___255002___Name", resourceCulture);
            }
        }
        
        internal static string C25___255002___SubGroup {
            get {
                return ResourceManager.GetString("C25___255002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255003___MainGroup {
            get {
                return ResourceManager.GetString("C25___255003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255003___Name {
            get {
                return ResourceManager.GetString("C25___255003___Name", resourceCulture);
            }
        }
        
        internal static string C25___255003___SubGroup {
            get {
                return ResourceManager.GetString("C25___255003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255004___MainGroup {
            get {
                return ResourceManager.GetString("C25___255004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255004___Name {
            get {
                return ResourceManager.GetString("C25___255004___Name", resourceCulture);
            }
        }
        
        internal static string C25___255004___SubGroup {
            get {
                return ResourceManager.GetString("C25___255004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255110___Description {
            get {
                return ResourceManager.GetString("C25___255110___Description", resourceCulture);
            }
        }
        
        internal static string C25___255110___MainGroup {
            get {
                return ResourceManager.GetString("C25___255110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255110___Name {
            get {
                return ResourceManager.GetString("C25___255110___Name", resourceCulture);
            }
        }
        
        internal static string C25___255110___SubGroup {
            get {
                return ResourceManager.GetString("C25___255110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255111___MainGroup {
            get {
                return ResourceManager.GetString("C25___255111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255111___Name {
            get {
                return ResourceManager.GetString("C25___255111___Name", resourceCulture);
            }
        }
        
        internal static string C25___255111___SubGroup {
            get {
                return ResourceManager.GetString("C25___255111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255122___MainGroup {
            get {
                return ResourceManager.GetString("C25___255122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255122___Name {
            get {
                return ResourceManager.GetString("C25___255122___Name", resourceCulture);
            }
        }
        
        internal static string C25___255122___SubGroup {
            get {
                return ResourceManager.GetString("C25___255122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255124___MainGroup {
            get {
                return ResourceManager.GetString("C25___255124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255124___Name {
            get {
                return ResourceManager.GetString("C25___255124___Name", resourceCulture);
            }
        }
        
        internal static string C25___255124___SubGroup {
            get {
                return ResourceManager.GetString("C25___255124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___255126___MainGroup {
            get {
                return ResourceManager.GetString("C25___255126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___255126___Name {
            get {
                return ResourceManager.GetString("C25___255126___Name", resourceCulture);
            }
        }
        
        internal static string C25___255126___SubGroup {
            get {
                return ResourceManager.GetString("C25___255126___SubGroup", resourceCulture);
            }
        }
    }
}
