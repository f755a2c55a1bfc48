namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C56___231114___SubGroup {
            get {
                return ResourceManager.GetString("C56___231114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231115___MainGroup {
            get {
                return ResourceManager.GetString("C56___231115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231115___Name {
            get {
                return ResourceManager.GetString("C56___231115___Name", resourceCulture);
            }
        }
        
        internal static string C56___231115___SubGroup {
            get {
                return ResourceManager.GetString("C56___231115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231116___MainGroup {
            get {
                return ResourceManager.GetString("C56___231116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231116___Name {
            get {
                return ResourceManager.GetString("C56___231116___Name", resourceCulture);
            }
        }
        
        internal static string C56___231116___SubGroup {
            get {
                return ResourceManager.GetString("C56___231116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231117___MainGroup {
            get {
                return ResourceManager.GetString("C56___231117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231117___Name {
            get {
                return ResourceManager.GetString("C56___231117___Name", resourceCulture);
            }
        }
        
        internal static string C56___231117___SubGroup {
            get {
                return ResourceManager.GetString("C56___231117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231118___MainGroup {
            get {
                return ResourceManager.GetString("C56___231118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231118___Name {
            get {
                return ResourceManager.GetString("C56___231118___Name", resourceCulture);
            }
        }
        
        internal static string C56___231118___SubGroup {
            get {
                return ResourceManager.GetString("C56___231118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231119___MainGroup {
            get {
                return ResourceManager.GetString("C56___231119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231119___Name {
            get {
                return ResourceManager.GetString("C56___231119___Name", resourceCulture);
            }
        }
        
        internal static string C56___231119___SubGroup {
            get {
                return ResourceManager.GetString("C56___231119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231120___MainGroup {
            get {
                return ResourceManager.GetString("C56___231120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231120___Name {
            get {
                return ResourceManager.GetString("C56___231120___Name", resourceCulture);
            }
        }
        
        internal static string C56___231120___SubGroup {
            get {
                return ResourceManager.GetString("C56___231120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231121___MainGroup {
            get {
                return ResourceManager.GetString("C56___231121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231121___Name {
            get {
                return ResourceManager.GetString("C56___231121___Name", resourceCulture);
            }
        }
        
        internal static string C56___231121___SubGroup {
            get {
                return ResourceManager.GetString("C56___231121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231122___MainGroup {
            get {
                return ResourceManager.GetString("C56___231122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231122___Name {
            get {
                return ResourceManager.GetString("C56___231122___Name", resourceCulture);
            }
        }
        
        internal static string C56___231122___SubGroup {
            get {
                return ResourceManager.GetString("C56___231122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231123___MainGroup {
            get {
                return ResourceManager.GetString("C56___231123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231123___Name {
            get {
                return ResourceManager.GetString("C56___231123___Name", resourceCulture);
            }
        }
        
        internal static string C56___231123___SubGroup {
            get {
                return ResourceManager.GetString("C56___231123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231124___MainGroup {
            get {
                return ResourceManager.GetString("C56___231124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231124___Name {
            get {
                return ResourceManager.GetString("C56___231124___Name", resourceCulture);
            }
        }
        
        internal static string C56___231124___SubGroup {
            get {
                return ResourceManager.GetString("C56___231124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231125___MainGroup {
            get {
                return ResourceManager.GetString("C56___231125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231125___Name {
            get {
                return ResourceManager.GetString("C56___231125___Name", resourceCulture);
            }
        }
        
        internal static string C56___231125___SubGroup {
            get {
                return ResourceManager.GetString("C56___231125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231126___MainGroup {
            get {
                return ResourceManager.GetString("C56___231126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231126___Name {
            get {
                return ResourceManager.GetString("C56___231126___Name", resourceCulture);
            }
        }
        
        internal static string C56___231126___SubGroup {
            get {
                return ResourceManager.GetString("C56___231126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231127___MainGroup {
            get {
                return ResourceManager.GetString("C56___231127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231127___Name {
            get {
                return ResourceManager.GetString("C56___231127___Name", resourceCulture);
            }
        }
        
        internal static string C56___231127___SubGroup {
            get {
                return ResourceManager.GetString("C56___231127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231128___MainGroup {
            get {
                return ResourceManager.GetString("C56___231128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231128___Name {
            get {
                return ResourceManager.GetString("C56___231128___Name", resourceCulture);
            }
        }
        
        internal static string C56___231128___SubGroup {
            get {
                return ResourceManager.GetString("C56___231128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231129___MainGroup {
            get {
                return ResourceManager.GetString("C56___231129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231129___Name {
            get {
                return ResourceManager.GetString("C56___231129___Name", resourceCulture);
            }
        }
        
        internal static string C56___231129___SubGroup {
            get {
                return ResourceManager.GetString("C56___231129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231130___MainGroup {
            get {
                return ResourceManager.GetString("C56___231130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231130___Name {
            get {
                return ResourceManager.GetString("C56___231130___Name", resourceCulture);
            }
        }
        
        internal static string C56___231130___SubGroup {
            get {
                return ResourceManager.GetString("C56___231130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231131___MainGroup {
            get {
                return ResourceManager.GetString("C56___231131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231131___Name {
            get {
                return ResourceManager.GetString("C56___231131___Name", resourceCulture);
            }
        }
        
        internal static string C56___231131___SubGroup {
            get {
                return ResourceManager.GetString("C56___231131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231200___MainGroup {
            get {
                return ResourceManager.GetString("C56___231200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231200___Name {
            get {
                return ResourceManager.GetString("C56___231200___Name", resourceCulture);
            }
        }
        
        internal static string C56___231200___SubGroup {
            get {
                return ResourceManager.GetString("C56___231200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231201___MainGroup {
            get {
                return ResourceManager.GetString("C56___231201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231201___Name {
            get {
                return ResourceManager.GetString("C56___231201___Name", resourceCulture);
            }
        }
        
        internal static string C56___231201___SubGroup {
            get {
                return ResourceManager.GetString("C56___231201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231202___MainGroup {
            get {
                return ResourceManager.GetString("C56___231202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231202___Name {
            get {
                return ResourceManager.GetString("C56___231202___Name", resourceCulture);
            }
        }
        
        internal static string C56___231202___SubGroup {
            get {
                return ResourceManager.GetString("C56___231202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231203___MainGroup {
            get {
                return ResourceManager.GetString("C56___231203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231203___Name {
            get {
                return ResourceManager.GetString("C56___231203___Name", resourceCulture);
            }
        }
        
        internal static string C56___231203___SubGroup {
            get {
                return ResourceManager.GetString("C56___231203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231204___MainGroup {
            get {
                return ResourceManager.GetString("C56___231204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231204___Name {
            get {
                return ResourceManager.GetString("C56___231204___Name", resourceCulture);
            }
        }
        
        internal static string C56___231204___SubGroup {
            get {
                return ResourceManager.GetString("C56___231204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231205___MainGroup {
            get {
                return ResourceManager.GetString("C56___231205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231205___Name {
            get {
                return ResourceManager.GetString("C56___231205___Name", resourceCulture);
            }
        }
        
        internal static string C56___231205___SubGroup {
            get {
                return ResourceManager.GetString("C56___231205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231206___MainGroup {
            get {
                return ResourceManager.GetString("C56___231206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231206___Name {
            get {
                return ResourceManager.GetString("C56___231206___Name", resourceCulture);
            }
        }
        
        internal static string C56___231206___SubGroup {
            get {
                return ResourceManager.GetString("C56___231206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231207___MainGroup {
            get {
                return ResourceManager.GetString("C56___231207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231207___Name {
            get {
                return ResourceManager.GetString("C56___231207___Name", resourceCulture);
            }
        }
        
        internal static string C56___231207___SubGroup {
            get {
                return ResourceManager.GetString("C56___231207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231208___MainGroup {
            get {
                return ResourceManager.GetString("C56___231208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231208___Name {
            get {
                return ResourceManager.GetString("C56___231208___Name", resourceCulture);
            }
        }
        
        internal static string C56___231208___SubGroup {
            get {
                return ResourceManager.GetString("C56___231208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231209___MainGroup {
            get {
                return ResourceManager.GetString("C56___231209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231209___Name {
            get {
                return ResourceManager.GetString("C56___231209___Name", resourceCulture);
            }
        }
        
        internal static string C56___231209___SubGroup {
            get {
                return ResourceManager.GetString("C56___231209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231210___MainGroup {
            get {
                return ResourceManager.GetString("C56___231210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231210___Name {
            get {
                return ResourceManager.GetString("C56___231210___Name", resourceCulture);
            }
        }
        
        internal static string C56___231210___SubGroup {
            get {
                return ResourceManager.GetString("C56___231210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231211___MainGroup {
            get {
                return ResourceManager.GetString("C56___231211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231211___Name {
            get {
                return ResourceManager.GetString("C56___231211___Name", resourceCulture);
            }
        }
        
        internal static string C56___231211___SubGroup {
            get {
                return ResourceManager.GetString("C56___231211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231212___MainGroup {
            get {
                return ResourceManager.GetString("C56___231212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231212___Name {
            get {
                return ResourceManager.GetString("C56___231212___Name", resourceCulture);
            }
        }
        
        internal static string C56___231212___SubGroup {
            get {
                return ResourceManager.GetString("C56___231212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231213___MainGroup {
            get {
                return ResourceManager.GetString("C56___231213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231213___Name {
            get {
                return ResourceManager.GetString("C56___231213___Name", resourceCulture);
            }
        }
        
        internal static string C56___231213___SubGroup {
            get {
                return ResourceManager.GetString("C56___231213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231214___MainGroup {
            get {
                return ResourceManager.GetString("C56___231214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231214___Name {
            get {
                return ResourceManager.GetString("C56___231214___Name", resourceCulture);
            }
        }
        
        internal static string C56___231214___SubGroup {
            get {
                return ResourceManager.GetString("C56___231214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231215___MainGroup {
            get {
                return ResourceManager.GetString("C56___231215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231215___Name {
            get {
                return ResourceManager.GetString("C56___231215___Name", resourceCulture);
            }
        }
        
        internal static string C56___231215___SubGroup {
            get {
                return ResourceManager.GetString("C56___231215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231216___MainGroup {
            get {
                return ResourceManager.GetString("C56___231216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231216___Name {
            get {
                return ResourceManager.GetString("C56___231216___Name", resourceCulture);
            }
        }
        
        internal static string C56___231216___SubGroup {
            get {
                return ResourceManager.GetString("C56___231216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231217___MainGroup {
            get {
                return ResourceManager.GetString("C56___231217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231217___Name {
            get {
                return ResourceManager.GetString("C56___231217___Name", resourceCulture);
            }
        }
        
        internal static string C56___231217___SubGroup {
            get {
                return ResourceManager.GetString("C56___231217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231218___MainGroup {
            get {
                return ResourceManager.GetString("C56___231218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231218___Name {
            get {
                return ResourceManager.GetString("C56___231218___Name", resourceCulture);
            }
        }
        
        internal static string C56___231218___SubGroup {
            get {
                return ResourceManager.GetString("C56___231218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231219___MainGroup {
            get {
                return ResourceManager.GetString("C56___231219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231219___Name {
            get {
                return ResourceManager.GetString("C56___231219___Name", resourceCulture);
            }
        }
        
        internal static string C56___231219___SubGroup {
            get {
                return ResourceManager.GetString("C56___231219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231220___MainGroup {
            get {
                return ResourceManager.GetString("C56___231220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231220___Name {
            get {
                return ResourceManager.GetString("C56___231220___Name", resourceCulture);
            }
        }
        
        internal static string C56___231220___SubGroup {
            get {
                return ResourceManager.GetString("C56___231220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231221___MainGroup {
            get {
                return ResourceManager.GetString("C56___231221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231221___Name {
            get {
                return ResourceManager.GetString("C56___231221___Name", resourceCulture);
            }
        }
        
        internal static string C56___231221___SubGroup {
            get {
                return ResourceManager.GetString("C56___231221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231222___MainGroup {
            get {
                return ResourceManager.GetString("C56___231222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231222___Name {
            get {
                return ResourceManager.GetString("C56___231222___Name", resourceCulture);
            }
        }
        
        internal static string C56___231222___SubGroup {
            get {
                return ResourceManager.GetString("C56___231222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231223___MainGroup {
            get {
                return ResourceManager.GetString("C56___231223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231223___Name {
            get {
                return ResourceManager.GetString("C56___231223___Name", resourceCulture);
            }
        }
        
        internal static string C56___231223___SubGroup {
            get {
                return ResourceManager.GetString("C56___231223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231224___MainGroup {
            get {
                return ResourceManager.GetString("C56___231224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231224___Name {
            get {
                return ResourceManager.GetString("C56___231224___Name", resourceCulture);
            }
        }
        
        internal static string C56___231224___SubGroup {
            get {
                return ResourceManager.GetString("C56___231224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231225___MainGroup {
            get {
                return ResourceManager.GetString("C56___231225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231225___Name {
            get {
                return ResourceManager.GetString("C56___231225___Name", resourceCulture);
            }
        }
        
        internal static string C56___231225___SubGroup {
            get {
                return ResourceManager.GetString("C56___231225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231226___MainGroup {
            get {
                return ResourceManager.GetString("C56___231226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231226___Name {
            get {
                return ResourceManager.GetString("C56___231226___Name", resourceCulture);
            }
        }
        
        internal static string C56___231226___SubGroup {
            get {
                return ResourceManager.GetString("C56___231226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231227___MainGroup {
            get {
                return ResourceManager.GetString("C56___231227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231227___Name {
            get {
                return ResourceManager.GetString("C56___231227___Name", resourceCulture);
            }
        }
        
        internal static string C56___231227___SubGroup {
            get {
                return ResourceManager.GetString("C56___231227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231228___MainGroup {
            get {
                return ResourceManager.GetString("C56___231228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231228___Name {
            get {
                return ResourceManager.GetString("C56___231228___Name", resourceCulture);
            }
        }
        
        internal static string C56___231228___SubGroup {
            get {
                return ResourceManager.GetString("C56___231228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231229___MainGroup {
            get {
                return ResourceManager.GetString("C56___231229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231229___Name {
            get {
                return ResourceManager.GetString("C56___231229___Name", resourceCulture);
            }
        }
        
        internal static string C56___231229___SubGroup {
            get {
                return ResourceManager.GetString("C56___231229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231230___MainGroup {
            get {
                return ResourceManager.GetString("C56___231230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231230___Name {
            get {
                return ResourceManager.GetString("C56___231230___Name", resourceCulture);
            }
        }
        
        internal static string C56___231230___SubGroup {
            get {
                return ResourceManager.GetString("C56___231230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___231231___MainGroup {
            get {
                return ResourceManager.GetString("C56___231231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___231231___Name {
            get {
                return ResourceManager.GetString("C56___231231___Name", resourceCulture);
            }
        }
        
        internal static string C56___231231___SubGroup {
            get {
                return ResourceManager.GetString("C56___231231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380001___Description {
            get {
                return ResourceManager.GetString("C56___380001___Description", resourceCulture);
            }
        }
        
        internal static string C56___380001___MainGroup {
            get {
                return ResourceManager.GetString("C56___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380001___Name {
            get {
                return ResourceManager.GetString("C56___380001___Name", resourceCulture);
            }
        }
        
        internal static string C56___380001___SubGroup {
            get {
                return ResourceManager.GetString("C56___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380004___MainGroup {
            get {
                return ResourceManager.GetString("C56___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380004___Name {
            get {
                return ResourceManager.GetString("C56___380004___Name", resourceCulture);
            }
        }
        
        internal static string C56___380004___SubGroup {
            get {
                return ResourceManager.GetString("C56___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380005___MainGroup {
            get {
                return ResourceManager.GetString("C56___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380005___Name {
            get {
                return ResourceManager.GetString("C56___380005___Name", resourceCulture);
            }
        }
        
        internal static string C56___380005___SubGroup {
            get {
                return ResourceManager.GetString("C56___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380006___MainGroup {
            get {
                return ResourceManager.GetString("C56___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380006___Name {
            get {
                return ResourceManager.GetString("C56___380006___Name", resourceCulture);
            }
        }
        
        internal static string C56___380006___SubGroup {
            get {
                return ResourceManager.GetString("C56___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380029___MainGroup {
            get {
                return ResourceManager.GetString("C56___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380029___Name {
            get {
                return ResourceManager.GetString("C56___380029___Name", resourceCulture);
            }
        }
        
        internal static string C56___380029___SubGroup {
            get {
                return ResourceManager.GetString("C56___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380030___MainGroup {
            get {
                return ResourceManager.GetString("C56___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380030___Name {
            get {
                return ResourceManager.GetString("C56___380030___Name", resourceCulture);
            }
        }
        
        internal static string C56___380030___SubGroup {
            get {
                return ResourceManager.GetString("C56___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380031___MainGroup {
            get {
                return ResourceManager.GetString("C56___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380031___Name {
            get {
                return ResourceManager.GetString("C56___380031___Name", resourceCulture);
            }
        }
        
        internal static string C56___380031___SubGroup {
            get {
                return ResourceManager.GetString("C56___380031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380032___MainGroup {
            get {
                return ResourceManager.GetString("C56___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380032___Name {
            get {
                return ResourceManager.GetString("C56___380032___Name", resourceCulture);
            }
        }
        
        internal static string C56___380032___SubGroup {
            get {
                return ResourceManager.GetString("C56___380032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380033___MainGroup {
            get {
                return ResourceManager.GetString("C56___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380033___Name {
            get {
                return ResourceManager.GetString("C56___380033___Name", resourceCulture);
            }
        }
        
        internal static string C56___380033___SubGroup {
            get {
                return ResourceManager.GetString("C56___380033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380034___MainGroup {
            get {
                return ResourceManager.GetString("C56___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380034___Name {
            get {
                return ResourceManager.GetString("C56___380034___Name", resourceCulture);
            }
        }
        
        internal static string C56___380034___SubGroup {
            get {
                return ResourceManager.GetString("C56___380034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380035___MainGroup {
            get {
                return ResourceManager.GetString("C56___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380035___Name {
            get {
                return ResourceManager.GetString("C56___380035___Name", resourceCulture);
            }
        }
        
        internal static string C56___380035___SubGroup {
            get {
                return ResourceManager.GetString("C56___380035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380036___MainGroup {
            get {
                return ResourceManager.GetString("C56___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380036___Name {
            get {
                return ResourceManager.GetString("C56___380036___Name", resourceCulture);
            }
        }
        
        internal static string C56___380036___SubGroup {
            get {
                return ResourceManager.GetString("C56___380036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380037___MainGroup {
            get {
                return ResourceManager.GetString("C56___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380037___Name {
            get {
                return ResourceManager.GetString("C56___380037___Name", resourceCulture);
            }
        }
        
        internal static string C56___380037___SubGroup {
            get {
                return ResourceManager.GetString("C56___380037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380038___MainGroup {
            get {
                return ResourceManager.GetString("C56___380038___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380038___Name {
            get {
                return ResourceManager.GetString("C56___380038___Name", resourceCulture);
            }
        }
        
        internal static string C56___380038___SubGroup {
            get {
                return ResourceManager.GetString("C56___380038___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380039___MainGroup {
            get {
                return ResourceManager.GetString("C56___380039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380039___Name {
            get {
                return ResourceManager.GetString("C56___380039___Name", resourceCulture);
            }
        }
        
        internal static string C56___380039___SubGroup {
            get {
                return ResourceManager.GetString("C56___380039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380040___MainGroup {
            get {
                return ResourceManager.GetString("C56___380040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380040___Name {
            get {
                return ResourceManager.GetString("C56___380040___Name", resourceCulture);
            }
        }
        
        internal static string C56___380040___SubGroup {
            get {
                return ResourceManager.GetString("C56___380040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380041___MainGroup {
            get {
                return ResourceManager.GetString("C56___380041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380041___Name {
            get {
                return ResourceManager.GetString("C56___380041___Name", resourceCulture);
            }
        }
        
        internal static string C56___380041___SubGroup {
            get {
                return ResourceManager.GetString("C56___380041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380042___MainGroup {
            get {
                return ResourceManager.GetString("C56___380042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380042___Name {
            get {
                return ResourceManager.GetString("C56___380042___Name", resourceCulture);
            }
        }
        
        internal static string C56___380042___SubGroup {
            get {
                return ResourceManager.GetString("C56___380042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380043___MainGroup {
            get {
                return ResourceManager.GetString("C56___380043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380043___Name {
            get {
                return ResourceManager.GetString("C56___380043___Name", resourceCulture);
            }
        }
        
        internal static string C56___380043___SubGroup {
            get {
                return ResourceManager.GetString("C56___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380044___MainGroup {
            get {
                return ResourceManager.GetString("C56___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380044___Name {
            get {
                return ResourceManager.GetString("C56___380044___Name", resourceCulture);
            }
        }
        
        internal static string C56___380044___SubGroup {
            get {
                return ResourceManager.GetString("C56___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380045___MainGroup {
            get {
                return ResourceManager.GetString("C56___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380045___Name {
            get {
                return ResourceManager.GetString("C56___380045___Name", resourceCulture);
            }
        }
        
        internal static string C56___380045___SubGroup {
            get {
                return ResourceManager.GetString("C56___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380046___MainGroup {
            get {
                return ResourceManager.GetString("C56___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380046___Name {
            get {
                return ResourceManager.GetString("C56___380046___Name", resourceCulture);
            }
        }
        
        internal static string C56___380046___SubGroup {
            get {
                return ResourceManager.GetString("C56___380046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380047___MainGroup {
            get {
                return ResourceManager.GetString("C56___380047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380047___Name {
            get {
                return ResourceManager.GetString("C56___380047___Name", resourceCulture);
            }
        }
        
        internal static string C56___380047___SubGroup {
            get {
                return ResourceManager.GetString("C56___380047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380048___MainGroup {
            get {
                return ResourceManager.GetString("C56___380048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380048___Name {
            get {
                return ResourceManager.GetString("C56___380048___Name", resourceCulture);
            }
        }
        
        internal static string C56___380048___SubGroup {
            get {
                return ResourceManager.GetString("C56___380048___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380049___MainGroup {
            get {
                return ResourceManager.GetString("C56___380049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___380049___Name {
            get {
                return ResourceManager.GetString("C56___380049___Name", resourceCulture);
            }
        }
    }
}
