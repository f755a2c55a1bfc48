namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C63___212118___Name {
            get {
                return ResourceManager.GetString("C63___212118___Name", resourceCulture);
            }
        }
        
        internal static string C63___212118___SubGroup {
            get {
                return ResourceManager.GetString("C63___212118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212119___MainGroup {
            get {
                return ResourceManager.GetString("C63___212119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212119___Name {
            get {
                return ResourceManager.GetString("C63___212119___Name", resourceCulture);
            }
        }
        
        internal static string C63___212119___SubGroup {
            get {
                return ResourceManager.GetString("C63___212119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212200___MainGroup {
            get {
                return ResourceManager.GetString("C63___212200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212200___Name {
            get {
                return ResourceManager.GetString("C63___212200___Name", resourceCulture);
            }
        }
        
        internal static string C63___212200___SubGroup {
            get {
                return ResourceManager.GetString("C63___212200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212201___MainGroup {
            get {
                return ResourceManager.GetString("C63___212201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212201___Name {
            get {
                return ResourceManager.GetString("C63___212201___Name", resourceCulture);
            }
        }
        
        internal static string C63___212201___SubGroup {
            get {
                return ResourceManager.GetString("C63___212201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212202___MainGroup {
            get {
                return ResourceManager.GetString("C63___212202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212202___Name {
            get {
                return ResourceManager.GetString("C63___212202___Name", resourceCulture);
            }
        }
        
        internal static string C63___212202___SubGroup {
            get {
                return ResourceManager.GetString("C63___212202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212203___MainGroup {
            get {
                return ResourceManager.GetString("C63___212203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212203___Name {
            get {
                return ResourceManager.GetString("C63___212203___Name", resourceCulture);
            }
        }
        
        internal static string C63___212203___SubGroup {
            get {
                return ResourceManager.GetString("C63___212203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212204___MainGroup {
            get {
                return ResourceManager.GetString("C63___212204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212204___Name {
            get {
                return ResourceManager.GetString("C63___212204___Name", resourceCulture);
            }
        }
        
        internal static string C63___212204___SubGroup {
            get {
                return ResourceManager.GetString("C63___212204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212205___MainGroup {
            get {
                return ResourceManager.GetString("C63___212205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212205___Name {
            get {
                return ResourceManager.GetString("C63___212205___Name", resourceCulture);
            }
        }
        
        internal static string C63___212205___SubGroup {
            get {
                return ResourceManager.GetString("C63___212205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212206___MainGroup {
            get {
                return ResourceManager.GetString("C63___212206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212206___Name {
            get {
                return ResourceManager.GetString("C63___212206___Name", resourceCulture);
            }
        }
        
        internal static string C63___212206___SubGroup {
            get {
                return ResourceManager.GetString("C63___212206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212207___MainGroup {
            get {
                return ResourceManager.GetString("C63___212207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212207___Name {
            get {
                return ResourceManager.GetString("C63___212207___Name", resourceCulture);
            }
        }
        
        internal static string C63___212207___SubGroup {
            get {
                return ResourceManager.GetString("C63___212207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212208___MainGroup {
            get {
                return ResourceManager.GetString("C63___212208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212208___Name {
            get {
                return ResourceManager.GetString("C63___212208___Name", resourceCulture);
            }
        }
        
        internal static string C63___212208___SubGroup {
            get {
                return ResourceManager.GetString("C63___212208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212209___MainGroup {
            get {
                return ResourceManager.GetString("C63___212209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212209___Name {
            get {
                return ResourceManager.GetString("C63___212209___Name", resourceCulture);
            }
        }
        
        internal static string C63___212209___SubGroup {
            get {
                return ResourceManager.GetString("C63___212209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212210___MainGroup {
            get {
                return ResourceManager.GetString("C63___212210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212210___Name {
            get {
                return ResourceManager.GetString("C63___212210___Name", resourceCulture);
            }
        }
        
        internal static string C63___212210___SubGroup {
            get {
                return ResourceManager.GetString("C63___212210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212211___MainGroup {
            get {
                return ResourceManager.GetString("C63___212211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212211___Name {
            get {
                return ResourceManager.GetString("C63___212211___Name", resourceCulture);
            }
        }
        
        internal static string C63___212211___SubGroup {
            get {
                return ResourceManager.GetString("C63___212211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212212___MainGroup {
            get {
                return ResourceManager.GetString("C63___212212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212212___Name {
            get {
                return ResourceManager.GetString("C63___212212___Name", resourceCulture);
            }
        }
        
        internal static string C63___212212___SubGroup {
            get {
                return ResourceManager.GetString("C63___212212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212213___MainGroup {
            get {
                return ResourceManager.GetString("C63___212213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212213___Name {
            get {
                return ResourceManager.GetString("C63___212213___Name", resourceCulture);
            }
        }
        
        internal static string C63___212213___SubGroup {
            get {
                return ResourceManager.GetString("C63___212213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212214___MainGroup {
            get {
                return ResourceManager.GetString("C63___212214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212214___Name {
            get {
                return ResourceManager.GetString("C63___212214___Name", resourceCulture);
            }
        }
        
        internal static string C63___212214___SubGroup {
            get {
                return ResourceManager.GetString("C63___212214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212215___MainGroup {
            get {
                return ResourceManager.GetString("C63___212215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212215___Name {
            get {
                return ResourceManager.GetString("C63___212215___Name", resourceCulture);
            }
        }
        
        internal static string C63___212215___SubGroup {
            get {
                return ResourceManager.GetString("C63___212215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212216___MainGroup {
            get {
                return ResourceManager.GetString("C63___212216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212216___Name {
            get {
                return ResourceManager.GetString("C63___212216___Name", resourceCulture);
            }
        }
        
        internal static string C63___212216___SubGroup {
            get {
                return ResourceManager.GetString("C63___212216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212217___MainGroup {
            get {
                return ResourceManager.GetString("C63___212217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212217___Name {
            get {
                return ResourceManager.GetString("C63___212217___Name", resourceCulture);
            }
        }
        
        internal static string C63___212217___SubGroup {
            get {
                return ResourceManager.GetString("C63___212217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212218___MainGroup {
            get {
                return ResourceManager.GetString("C63___212218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212218___Name {
            get {
                return ResourceManager.GetString("C63___212218___Name", resourceCulture);
            }
        }
        
        internal static string C63___212218___SubGroup {
            get {
                return ResourceManager.GetString("C63___212218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212219___MainGroup {
            get {
                return ResourceManager.GetString("C63___212219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212219___Name {
            get {
                return ResourceManager.GetString("C63___212219___Name", resourceCulture);
            }
        }
        
        internal static string C63___212219___SubGroup {
            get {
                return ResourceManager.GetString("C63___212219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212300___MainGroup {
            get {
                return ResourceManager.GetString("C63___212300___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212300___Name {
            get {
                return ResourceManager.GetString("C63___212300___Name", resourceCulture);
            }
        }
        
        internal static string C63___212300___SubGroup {
            get {
                return ResourceManager.GetString("C63___212300___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212301___MainGroup {
            get {
                return ResourceManager.GetString("C63___212301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212301___Name {
            get {
                return ResourceManager.GetString("C63___212301___Name", resourceCulture);
            }
        }
        
        internal static string C63___212301___SubGroup {
            get {
                return ResourceManager.GetString("C63___212301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212302___MainGroup {
            get {
                return ResourceManager.GetString("C63___212302___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212302___Name {
            get {
                return ResourceManager.GetString("C63___212302___Name", resourceCulture);
            }
        }
        
        internal static string C63___212302___SubGroup {
            get {
                return ResourceManager.GetString("C63___212302___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212303___MainGroup {
            get {
                return ResourceManager.GetString("C63___212303___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212303___Name {
            get {
                return ResourceManager.GetString("C63___212303___Name", resourceCulture);
            }
        }
        
        internal static string C63___212303___SubGroup {
            get {
                return ResourceManager.GetString("C63___212303___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212304___MainGroup {
            get {
                return ResourceManager.GetString("C63___212304___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212304___Name {
            get {
                return ResourceManager.GetString("C63___212304___Name", resourceCulture);
            }
        }
        
        internal static string C63___212304___SubGroup {
            get {
                return ResourceManager.GetString("C63___212304___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212305___MainGroup {
            get {
                return ResourceManager.GetString("C63___212305___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212305___Name {
            get {
                return ResourceManager.GetString("C63___212305___Name", resourceCulture);
            }
        }
        
        internal static string C63___212305___SubGroup {
            get {
                return ResourceManager.GetString("C63___212305___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212306___MainGroup {
            get {
                return ResourceManager.GetString("C63___212306___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212306___Name {
            get {
                return ResourceManager.GetString("C63___212306___Name", resourceCulture);
            }
        }
        
        internal static string C63___212306___SubGroup {
            get {
                return ResourceManager.GetString("C63___212306___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212307___MainGroup {
            get {
                return ResourceManager.GetString("C63___212307___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212307___Name {
            get {
                return ResourceManager.GetString("C63___212307___Name", resourceCulture);
            }
        }
        
        internal static string C63___212307___SubGroup {
            get {
                return ResourceManager.GetString("C63___212307___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212308___MainGroup {
            get {
                return ResourceManager.GetString("C63___212308___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212308___Name {
            get {
                return ResourceManager.GetString("C63___212308___Name", resourceCulture);
            }
        }
        
        internal static string C63___212308___SubGroup {
            get {
                return ResourceManager.GetString("C63___212308___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212309___MainGroup {
            get {
                return ResourceManager.GetString("C63___212309___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212309___Name {
            get {
                return ResourceManager.GetString("C63___212309___Name", resourceCulture);
            }
        }
        
        internal static string C63___212309___SubGroup {
            get {
                return ResourceManager.GetString("C63___212309___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212310___MainGroup {
            get {
                return ResourceManager.GetString("C63___212310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212310___Name {
            get {
                return ResourceManager.GetString("C63___212310___Name", resourceCulture);
            }
        }
        
        internal static string C63___212310___SubGroup {
            get {
                return ResourceManager.GetString("C63___212310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212311___MainGroup {
            get {
                return ResourceManager.GetString("C63___212311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212311___Name {
            get {
                return ResourceManager.GetString("C63___212311___Name", resourceCulture);
            }
        }
        
        internal static string C63___212311___SubGroup {
            get {
                return ResourceManager.GetString("C63___212311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212312___MainGroup {
            get {
                return ResourceManager.GetString("C63___212312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212312___Name {
            get {
                return ResourceManager.GetString("C63___212312___Name", resourceCulture);
            }
        }
        
        internal static string C63___212312___SubGroup {
            get {
                return ResourceManager.GetString("C63___212312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212313___MainGroup {
            get {
                return ResourceManager.GetString("C63___212313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212313___Name {
            get {
                return ResourceManager.GetString("C63___212313___Name", resourceCulture);
            }
        }
        
        internal static string C63___212313___SubGroup {
            get {
                return ResourceManager.GetString("C63___212313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212314___MainGroup {
            get {
                return ResourceManager.GetString("C63___212314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212314___Name {
            get {
                return ResourceManager.GetString("C63___212314___Name", resourceCulture);
            }
        }
        
        internal static string C63___212314___SubGroup {
            get {
                return ResourceManager.GetString("C63___212314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212315___MainGroup {
            get {
                return ResourceManager.GetString("C63___212315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212315___Name {
            get {
                return ResourceManager.GetString("C63___212315___Name", resourceCulture);
            }
        }
        
        internal static string C63___212315___SubGroup {
            get {
                return ResourceManager.GetString("C63___212315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212316___MainGroup {
            get {
                return ResourceManager.GetString("C63___212316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212316___Name {
            get {
                return ResourceManager.GetString("C63___212316___Name", resourceCulture);
            }
        }
        
        internal static string C63___212316___SubGroup {
            get {
                return ResourceManager.GetString("C63___212316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212317___MainGroup {
            get {
                return ResourceManager.GetString("C63___212317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212317___Name {
            get {
                return ResourceManager.GetString("C63___212317___Name", resourceCulture);
            }
        }
        
        internal static string C63___212317___SubGroup {
            get {
                return ResourceManager.GetString("C63___212317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212318___MainGroup {
            get {
                return ResourceManager.GetString("C63___212318___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212318___Name {
            get {
                return ResourceManager.GetString("C63___212318___Name", resourceCulture);
            }
        }
        
        internal static string C63___212318___SubGroup {
            get {
                return ResourceManager.GetString("C63___212318___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___212319___MainGroup {
            get {
                return ResourceManager.GetString("C63___212319___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___212319___Name {
            get {
                return ResourceManager.GetString("C63___212319___Name", resourceCulture);
            }
        }
        
        internal static string C63___212319___SubGroup {
            get {
                return ResourceManager.GetString("C63___212319___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230000___MainGroup {
            get {
                return ResourceManager.GetString("C63___230000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230000___Name {
            get {
                return ResourceManager.GetString("C63___230000___Name", resourceCulture);
            }
        }
        
        internal static string C63___230000___SubGroup {
            get {
                return ResourceManager.GetString("C63___230000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C63___230001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____0___Name {
            get {
                return ResourceManager.GetString("C63___230001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C63___230001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C63___230001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____1___Name {
            get {
                return ResourceManager.GetString("C63___230001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C63___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001_____2___Name {
            get {
                return ResourceManager.GetString("C63___230001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C63___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C63___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001___MainGroup {
            get {
                return ResourceManager.GetString("C63___230001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230001___Name {
            get {
                return ResourceManager.GetString("C63___230001___Name", resourceCulture);
            }
        }
        
        internal static string C63___230001___SubGroup {
            get {
                return ResourceManager.GetString("C63___230001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230002___MainGroup {
            get {
                return ResourceManager.GetString("C63___230002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230002___Name {
            get {
                return ResourceManager.GetString("C63___230002___Name", resourceCulture);
            }
        }
        
        internal static string C63___230002___SubGroup {
            get {
                return ResourceManager.GetString("C63___230002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230100___MainGroup {
            get {
                return ResourceManager.GetString("C63___230100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230100___Name {
            get {
                return ResourceManager.GetString("C63___230100___Name", resourceCulture);
            }
        }
        
        internal static string C63___230100___SubGroup {
            get {
                return ResourceManager.GetString("C63___230100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230101___MainGroup {
            get {
                return ResourceManager.GetString("C63___230101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230101___Name {
            get {
                return ResourceManager.GetString("C63___230101___Name", resourceCulture);
            }
        }
        
        internal static string C63___230101___SubGroup {
            get {
                return ResourceManager.GetString("C63___230101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230102___MainGroup {
            get {
                return ResourceManager.GetString("C63___230102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230102___Name {
            get {
                return ResourceManager.GetString("C63___230102___Name", resourceCulture);
            }
        }
        
        internal static string C63___230102___SubGroup {
            get {
                return ResourceManager.GetString("C63___230102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230103___MainGroup {
            get {
                return ResourceManager.GetString("C63___230103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230103___Name {
            get {
                return ResourceManager.GetString("C63___230103___Name", resourceCulture);
            }
        }
        
        internal static string C63___230103___SubGroup {
            get {
                return ResourceManager.GetString("C63___230103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230104___MainGroup {
            get {
                return ResourceManager.GetString("C63___230104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230104___Name {
            get {
                return ResourceManager.GetString("C63___230104___Name", resourceCulture);
            }
        }
        
        internal static string C63___230104___SubGroup {
            get {
                return ResourceManager.GetString("C63___230104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230105___MainGroup {
            get {
                return ResourceManager.GetString("C63___230105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230105___Name {
            get {
                return ResourceManager.GetString("C63___230105___Name", resourceCulture);
            }
        }
        
        internal static string C63___230105___SubGroup {
            get {
                return ResourceManager.GetString("C63___230105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230106___MainGroup {
            get {
                return ResourceManager.GetString("C63___230106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230106___Name {
            get {
                return ResourceManager.GetString("C63___230106___Name", resourceCulture);
            }
        }
        
        internal static string C63___230106___SubGroup {
            get {
                return ResourceManager.GetString("C63___230106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230107___MainGroup {
            get {
                return ResourceManager.GetString("C63___230107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230107___Name {
            get {
                return ResourceManager.GetString("C63___230107___Name", resourceCulture);
            }
        }
        
        internal static string C63___230107___SubGroup {
            get {
                return ResourceManager.GetString("C63___230107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230200___MainGroup {
            get {
                return ResourceManager.GetString("C63___230200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230200___Name {
            get {
                return ResourceManager.GetString("C63___230200___Name", resourceCulture);
            }
        }
        
        internal static string C63___230200___SubGroup {
            get {
                return ResourceManager.GetString("C63___230200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230201___MainGroup {
            get {
                return ResourceManager.GetString("C63___230201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230201___Name {
            get {
                return ResourceManager.GetString("C63___230201___Name", resourceCulture);
            }
        }
        
        internal static string C63___230201___SubGroup {
            get {
                return ResourceManager.GetString("C63___230201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230202___MainGroup {
            get {
                return ResourceManager.GetString("C63___230202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230202___Name {
            get {
                return ResourceManager.GetString("C63___230202___Name", resourceCulture);
            }
        }
        
        internal static string C63___230202___SubGroup {
            get {
                return ResourceManager.GetString("C63___230202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230203___MainGroup {
            get {
                return ResourceManager.GetString("C63___230203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230203___Name {
            get {
                return ResourceManager.GetString("C63___230203___Name", resourceCulture);
            }
        }
        
        internal static string C63___230203___SubGroup {
            get {
                return ResourceManager.GetString("C63___230203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230204___MainGroup {
            get {
                return ResourceManager.GetString("C63___230204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230204___Name {
            get {
                return ResourceManager.GetString("C63___230204___Name", resourceCulture);
            }
        }
        
        internal static string C63___230204___SubGroup {
            get {
                return ResourceManager.GetString("C63___230204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230205___MainGroup {
            get {
                return ResourceManager.GetString("C63___230205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230205___Name {
            get {
                return ResourceManager.GetString("C63___230205___Name", resourceCulture);
            }
        }
        
        internal static string C63___230205___SubGroup {
            get {
                return ResourceManager.GetString("C63___230205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230206___MainGroup {
            get {
                return ResourceManager.GetString("C63___230206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230206___Name {
            get {
                return ResourceManager.GetString("C63___230206___Name", resourceCulture);
            }
        }
        
        internal static string C63___230206___SubGroup {
            get {
                return ResourceManager.GetString("C63___230206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230207___MainGroup {
            get {
                return ResourceManager.GetString("C63___230207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230207___Name {
            get {
                return ResourceManager.GetString("C63___230207___Name", resourceCulture);
            }
        }
        
        internal static string C63___230207___SubGroup {
            get {
                return ResourceManager.GetString("C63___230207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230300______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230300______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230300______1___Name {
            get {
                return ResourceManager.GetString("C63___230300______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230300______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230300______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230300___MainGroup {
            get {
                return ResourceManager.GetString("C63___230300___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230300___Name {
            get {
                return ResourceManager.GetString("C63___230300___Name", resourceCulture);
            }
        }
        
        internal static string C63___230300___SubGroup {
            get {
                return ResourceManager.GetString("C63___230300___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230301______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230301______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230301______1___Name {
            get {
                return ResourceManager.GetString("C63___230301______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230301______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230301______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230301___MainGroup {
            get {
                return ResourceManager.GetString("C63___230301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230301___Name {
            get {
                return ResourceManager.GetString("C63___230301___Name", resourceCulture);
            }
        }
        
        internal static string C63___230301___SubGroup {
            get {
                return ResourceManager.GetString("C63___230301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230302______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230302______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230302______1___Name {
            get {
                return ResourceManager.GetString("C63___230302______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230302______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230302______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230302___MainGroup {
            get {
                return ResourceManager.GetString("C63___230302___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230302___Name {
            get {
                return ResourceManager.GetString("C63___230302___Name", resourceCulture);
            }
        }
        
        internal static string C63___230302___SubGroup {
            get {
                return ResourceManager.GetString("C63___230302___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230303______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230303______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230303______1___Name {
            get {
                return ResourceManager.GetString("C63___230303______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230303______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230303______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230303___MainGroup {
            get {
                return ResourceManager.GetString("C63___230303___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230303___Name {
            get {
                return ResourceManager.GetString("C63___230303___Name", resourceCulture);
            }
        }
        
        internal static string C63___230303___SubGroup {
            get {
                return ResourceManager.GetString("C63___230303___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230304______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___230304______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230304______1___Name {
            get {
                return ResourceManager.GetString("C63___230304______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___230304______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___230304______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___230304___MainGroup {
            get {
                return ResourceManager.GetString("C63___230304___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___230304___Name {
            get {
                return ResourceManager.GetString("C63___230304___Name", resourceCulture);
            }
        }
        
        internal static string C63___230304___SubGroup {
            get {
                return ResourceManager.GetString("C63___230304___SubGroup", resourceCulture);
            }
        }
    }
}
