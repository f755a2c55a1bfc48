namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        internal static string C56___380049___SubGroup {
            get {
                return ResourceManager.GetString("C56___380049___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___380050___MainGroup {
            get {
                return ResourceManager.GetString("C56___380050___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380050___Name {
            get {
                return ResourceManager.GetString("C56___380050___Name", resourceCulture);
            }
        }

        internal static string C56___380050___SubGroup {
            get {
                return ResourceManager.GetString("C56___380050___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380051___MainGroup {
            get {
                return ResourceManager.GetString("C56___380051___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380051___Name {
            get {
                return ResourceManager.GetString("C56___380051___Name", resourceCulture);
            }
        }

        internal static string C56___380051___SubGroup {
            get {
                return ResourceManager.GetString("C56___380051___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380052___MainGroup {
            get {
                return ResourceManager.GetString("C56___380052___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380052___Name {
            get {
                return ResourceManager.GetString("C56___380052___Name", resourceCulture);
            }
        }

        internal static string C56___380052___SubGroup {
            get {
                return ResourceManager.GetString("C56___380052___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380053___MainGroup {
            get {
                return ResourceManager.GetString("C56___380053___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380053___Name {
            get {
                return ResourceManager.GetString("C56___380053___Name", resourceCulture);
            }
        }

        internal static string C56___380053___SubGroup {
            get {
                return ResourceManager.GetString("C56___380053___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380054___MainGroup {
            get {
                return ResourceManager.GetString("C56___380054___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380054___Name {
            get {
                return ResourceManager.GetString("C56___380054___Name", resourceCulture);
            }
        }

        internal static string C56___380054___SubGroup {
            get {
                return ResourceManager.GetString("C56___380054___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380055___MainGroup {
            get {
                return ResourceManager.GetString("C56___380055___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380055___Name {
            get {
                return ResourceManager.GetString("C56___380055___Name", resourceCulture);
            }
        }

        internal static string C56___380055___SubGroup {
            get {
                return ResourceManager.GetString("C56___380055___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380056___MainGroup {
            get {
                return ResourceManager.GetString("C56___380056___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380056___Name {
            get {
                return ResourceManager.GetString("C56___380056___Name", resourceCulture);
            }
        }

        internal static string C56___380056___SubGroup {
            get {
                return ResourceManager.GetString("C56___380056___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380057___MainGroup {
            get {
                return ResourceManager.GetString("C56___380057___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380057___Name {
            get {
                return ResourceManager.GetString("C56___380057___Name", resourceCulture);
            }
        }

        internal static string C56___380057___SubGroup {
            get {
                return ResourceManager.GetString("C56___380057___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380058___MainGroup {
            get {
                return ResourceManager.GetString("C56___380058___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380058___Name {
            get {
                return ResourceManager.GetString("C56___380058___Name", resourceCulture);
            }
        }

        internal static string C56___380058___SubGroup {
            get {
                return ResourceManager.GetString("C56___380058___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380059___MainGroup {
            get {
                return ResourceManager.GetString("C56___380059___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380059___Name {
            get {
                return ResourceManager.GetString("C56___380059___Name", resourceCulture);
            }
        }

        internal static string C56___380059___SubGroup {
            get {
                return ResourceManager.GetString("C56___380059___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380060___MainGroup {
            get {
                return ResourceManager.GetString("C56___380060___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380060___Name {
            get {
                return ResourceManager.GetString("C56___380060___Name", resourceCulture);
            }
        }

        internal static string C56___380060___SubGroup {
            get {
                return ResourceManager.GetString("C56___380060___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380061___MainGroup {
            get {
                return ResourceManager.GetString("C56___380061___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380061___Name {
            get {
                return ResourceManager.GetString("C56___380061___Name", resourceCulture);
            }
        }

        internal static string C56___380061___SubGroup {
            get {
                return ResourceManager.GetString("C56___380061___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380062___MainGroup {
            get {
                return ResourceManager.GetString("C56___380062___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380062___Name {
            get {
                return ResourceManager.GetString("C56___380062___Name", resourceCulture);
            }
        }

        internal static string C56___380062___SubGroup {
            get {
                return ResourceManager.GetString("C56___380062___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380063___MainGroup {
            get {
                return ResourceManager.GetString("C56___380063___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380063___Name {
            get {
                return ResourceManager.GetString("C56___380063___Name", resourceCulture);
            }
        }

        internal static string C56___380063___SubGroup {
            get {
                return ResourceManager.GetString("C56___380063___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380064___MainGroup {
            get {
                return ResourceManager.GetString("C56___380064___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380064___Name {
            get {
                return ResourceManager.GetString("C56___380064___Name", resourceCulture);
            }
        }

        internal static string C56___380064___SubGroup {
            get {
                return ResourceManager.GetString("C56___380064___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380065___MainGroup {
            get {
                return ResourceManager.GetString("C56___380065___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380065___Name {
            get {
                return ResourceManager.GetString("C56___380065___Name", resourceCulture);
            }
        }

        internal static string C56___380065___SubGroup {
            get {
                return ResourceManager.GetString("C56___380065___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380066___MainGroup {
            get {
                return ResourceManager.GetString("C56___380066___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380066___Name {
            get {
                return ResourceManager.GetString("C56___380066___Name", resourceCulture);
            }
        }

        internal static string C56___380066___SubGroup {
            get {
                return ResourceManager.GetString("C56___380066___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380067___MainGroup {
            get {
                return ResourceManager.GetString("C56___380067___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380067___Name {
            get {
                return ResourceManager.GetString("C56___380067___Name", resourceCulture);
            }
        }

        internal static string C56___380067___SubGroup {
            get {
                return ResourceManager.GetString("C56___380067___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380068___MainGroup {
            get {
                return ResourceManager.GetString("C56___380068___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380068___Name {
            get {
                return ResourceManager.GetString("C56___380068___Name", resourceCulture);
            }
        }

        internal static string C56___380068___SubGroup {
            get {
                return ResourceManager.GetString("C56___380068___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380069___MainGroup {
            get {
                return ResourceManager.GetString("C56___380069___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380069___Name {
            get {
                return ResourceManager.GetString("C56___380069___Name", resourceCulture);
            }
        }

        internal static string C56___380069___SubGroup {
            get {
                return ResourceManager.GetString("C56___380069___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380070___MainGroup {
            get {
                return ResourceManager.GetString("C56___380070___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380070___Name {
            get {
                return ResourceManager.GetString("C56___380070___Name", resourceCulture);
            }
        }

        internal static string C56___380070___SubGroup {
            get {
                return ResourceManager.GetString("C56___380070___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380071___MainGroup {
            get {
                return ResourceManager.GetString("C56___380071___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380071___Name {
            get {
                return ResourceManager.GetString("C56___380071___Name", resourceCulture);
            }
        }

        internal static string C56___380071___SubGroup {
            get {
                return ResourceManager.GetString("C56___380071___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380072___MainGroup {
            get {
                return ResourceManager.GetString("C56___380072___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380072___Name {
            get {
                return ResourceManager.GetString("C56___380072___Name", resourceCulture);
            }
        }

        internal static string C56___380072___SubGroup {
            get {
                return ResourceManager.GetString("C56___380072___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380073___MainGroup {
            get {
                return ResourceManager.GetString("C56___380073___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380073___Name {
            get {
                return ResourceManager.GetString("C56___380073___Name", resourceCulture);
            }
        }

        internal static string C56___380073___SubGroup {
            get {
                return ResourceManager.GetString("C56___380073___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380074___MainGroup {
            get {
                return ResourceManager.GetString("C56___380074___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380074___Name {
            get {
                return ResourceManager.GetString("C56___380074___Name", resourceCulture);
            }
        }

        internal static string C56___380074___SubGroup {
            get {
                return ResourceManager.GetString("C56___380074___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380075___MainGroup {
            get {
                return ResourceManager.GetString("C56___380075___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380075___Name {
            get {
                return ResourceManager.GetString("C56___380075___Name", resourceCulture);
            }
        }

        internal static string C56___380075___SubGroup {
            get {
                return ResourceManager.GetString("C56___380075___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380076___MainGroup {
            get {
                return ResourceManager.GetString("C56___380076___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380076___Name {
            get {
                return ResourceManager.GetString("C56___380076___Name", resourceCulture);
            }
        }

        internal static string C56___380076___SubGroup {
            get {
                return ResourceManager.GetString("C56___380076___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380077___MainGroup {
            get {
                return ResourceManager.GetString("C56___380077___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380077___Name {
            get {
                return ResourceManager.GetString("C56___380077___Name", resourceCulture);
            }
        }

        internal static string C56___380077___SubGroup {
            get {
                return ResourceManager.GetString("C56___380077___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380078___MainGroup {
            get {
                return ResourceManager.GetString("C56___380078___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380078___Name {
            get {
                return ResourceManager.GetString("C56___380078___Name", resourceCulture);
            }
        }

        internal static string C56___380078___SubGroup {
            get {
                return ResourceManager.GetString("C56___380078___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380079___MainGroup {
            get {
                return ResourceManager.GetString("C56___380079___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380079___Name {
            get {
                return ResourceManager.GetString("C56___380079___Name", resourceCulture);
            }
        }

        internal static string C56___380079___SubGroup {
            get {
                return ResourceManager.GetString("C56___380079___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380080___MainGroup {
            get {
                return ResourceManager.GetString("C56___380080___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380080___Name {
            get {
                return ResourceManager.GetString("C56___380080___Name", resourceCulture);
            }
        }

        internal static string C56___380080___SubGroup {
            get {
                return ResourceManager.GetString("C56___380080___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380081___MainGroup {
            get {
                return ResourceManager.GetString("C56___380081___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380081___Name {
            get {
                return ResourceManager.GetString("C56___380081___Name", resourceCulture);
            }
        }

        internal static string C56___380081___SubGroup {
            get {
                return ResourceManager.GetString("C56___380081___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380082___MainGroup {
            get {
                return ResourceManager.GetString("C56___380082___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380082___Name {
            get {
                return ResourceManager.GetString("C56___380082___Name", resourceCulture);
            }
        }

        internal static string C56___380082___SubGroup {
            get {
                return ResourceManager.GetString("C56___380082___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380083___MainGroup {
            get {
                return ResourceManager.GetString("C56___380083___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380083___Name {
            get {
                return ResourceManager.GetString("C56___380083___Name", resourceCulture);
            }
        }

        internal static string C56___380083___SubGroup {
            get {
                return ResourceManager.GetString("C56___380083___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C56___380084______1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380084______1___Name {
            get {
                return ResourceManager.GetString("C56___380084______1___Name", resourceCulture);
            }
        }

        internal static string C56___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C56___380084______1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380084___MainGroup {
            get {
                return ResourceManager.GetString("C56___380084___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380084___Name {
            get {
                return ResourceManager.GetString("C56___380084___Name", resourceCulture);
            }
        }

        internal static string C56___380084___SubGroup {
            get {
                return ResourceManager.GetString("C56___380084___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C56___380085______1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380085______1___Name {
            get {
                return ResourceManager.GetString("C56___380085______1___Name", resourceCulture);
            }
        }

        internal static string C56___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C56___380085______1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380085___MainGroup {
            get {
                return ResourceManager.GetString("C56___380085___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380085___Name {
            get {
                return ResourceManager.GetString("C56___380085___Name", resourceCulture);
            }
        }

        internal static string C56___380085___SubGroup {
            get {
                return ResourceManager.GetString("C56___380085___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C56___380086______1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380086______1___Name {
            get {
                return ResourceManager.GetString("C56___380086______1___Name", resourceCulture);
            }
        }

        internal static string C56___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C56___380086______1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380086___MainGroup {
            get {
                return ResourceManager.GetString("C56___380086___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380086___Name {
            get {
                return ResourceManager.GetString("C56___380086___Name", resourceCulture);
            }
        }

        internal static string C56___380086___SubGroup {
            get {
                return ResourceManager.GetString("C56___380086___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C56___380087______1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380087______1___Name {
            get {
                return ResourceManager.GetString("C56___380087______1___Name", resourceCulture);
            }
        }

        internal static string C56___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C56___380087______1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380087___MainGroup {
            get {
                return ResourceManager.GetString("C56___380087___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380087___Name {
            get {
                return ResourceManager.GetString("C56___380087___Name", resourceCulture);
            }
        }

        internal static string C56___380087___SubGroup {
            get {
                return ResourceManager.GetString("C56___380087___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380088___MainGroup {
            get {
                return ResourceManager.GetString("C56___380088___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380088___Name {
            get {
                return ResourceManager.GetString("C56___380088___Name", resourceCulture);
            }
        }

        internal static string C56___380088___SubGroup {
            get {
                return ResourceManager.GetString("C56___380088___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380089___MainGroup {
            get {
                return ResourceManager.GetString("C56___380089___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380089___Name {
            get {
                return ResourceManager.GetString("C56___380089___Name", resourceCulture);
            }
        }

        internal static string C56___380089___SubGroup {
            get {
                return ResourceManager.GetString("C56___380089___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380090___MainGroup {
            get {
                return ResourceManager.GetString("C56___380090___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380090___Name {
            get {
                return ResourceManager.GetString("C56___380090___Name", resourceCulture);
            }
        }

        internal static string C56___380090___SubGroup {
            get {
                return ResourceManager.GetString("C56___380090___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380091___MainGroup {
            get {
                return ResourceManager.GetString("C56___380091___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380091___Name {
            get {
                return ResourceManager.GetString("C56___380091___Name", resourceCulture);
            }
        }

        internal static string C56___380091___SubGroup {
            get {
                return ResourceManager.GetString("C56___380091___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380092___MainGroup {
            get {
                return ResourceManager.GetString("C56___380092___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380092___Name {
            get {
                return ResourceManager.GetString("C56___380092___Name", resourceCulture);
            }
        }

        internal static string C56___380092___SubGroup {
            get {
                return ResourceManager.GetString("C56___380092___SubGroup", resourceCulture);
            }
        }

        internal static string C56___380093___MainGroup {
            get {
                return ResourceManager.GetString("C56___380093___MainGroup", resourceCulture);
            }
        }

        internal static string C56___380093___Name {
            get {
                return ResourceManager.GetString("C56___380093___Name", resourceCulture);
            }
        }

        internal static string C56___380093___SubGroup {
            get {
                return ResourceManager.GetString("C56___380093___SubGroup", resourceCulture);
            }
        }

        internal static string C59___100500___Description {
            get {
                return ResourceManager.GetString("C59___100500___Description", resourceCulture);
            }
        }

        internal static string C59___100500___MainGroup {
            get {
                return ResourceManager.GetString("C59___100500___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100500___Name {
            get {
                return ResourceManager.GetString("C59___100500___Name", resourceCulture);
            }
        }

        internal static string C59___100501___Description {
            get {
                return ResourceManager.GetString("C59___100501___Description", resourceCulture);
            }
        }

        internal static string C59___100501___MainGroup {
            get {
                return ResourceManager.GetString("C59___100501___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100501___Name {
            get {
                return ResourceManager.GetString("C59___100501___Name", resourceCulture);
            }
        }

        internal static string C59___100600___Description {
            get {
                return ResourceManager.GetString("C59___100600___Description", resourceCulture);
            }
        }

        internal static string C59___100600___MainGroup {
            get {
                return ResourceManager.GetString("C59___100600___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100600___Name {
            get {
                return ResourceManager.GetString("C59___100600___Name", resourceCulture);
            }
        }

        internal static string C59___100601___Description {
            get {
                return ResourceManager.GetString("C59___100601___Description", resourceCulture);
            }
        }

        internal static string C59___100601___MainGroup {
            get {
                return ResourceManager.GetString("C59___100601___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100601___Name {
            get {
                return ResourceManager.GetString("C59___100601___Name", resourceCulture);
            }
        }

        internal static string C59___100602___Description {
            get {
                return ResourceManager.GetString("C59___100602___Description", resourceCulture);
            }
        }

        internal static string C59___100602___MainGroup {
            get {
                return ResourceManager.GetString("C59___100602___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100602___Name {
            get {
                return ResourceManager.GetString("C59___100602___Name", resourceCulture);
            }
        }

        internal static string C59___100613___Description {
            get {
                return ResourceManager.GetString("C59___100613___Description", resourceCulture);
            }
        }

        internal static string C59___100613___MainGroup {
            get {
                return ResourceManager.GetString("C59___100613___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100613___Name {
            get {
                return ResourceManager.GetString("C59___100613___Name", resourceCulture);
            }
        }

        internal static string C59___100614___Description {
            get {
                return ResourceManager.GetString("C59___100614___Description", resourceCulture);
            }
        }

        internal static string C59___100614___MainGroup {
            get {
                return ResourceManager.GetString("C59___100614___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100614___Name {
            get {
                return ResourceManager.GetString("C59___100614___Name", resourceCulture);
            }
        }

        internal static string C59___100615___Description {
            get {
                return ResourceManager.GetString("C59___100615___Description", resourceCulture);
            }
        }

        internal static string C59___100615___MainGroup {
            get {
                return ResourceManager.GetString("C59___100615___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100615___Name {
            get {
                return ResourceManager.GetString("C59___100615___Name", resourceCulture);
            }
        }

        internal static string C59___100616___Description {
            get {
                return ResourceManager.GetString("C59___100616___Description", resourceCulture);
            }
        }

        internal static string C59___100616___MainGroup {
            get {
                return ResourceManager.GetString("C59___100616___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100616___Name {
            get {
                return ResourceManager.GetString("C59___100616___Name", resourceCulture);
            }
        }

        internal static string C59___100700___Description {
            get {
                return ResourceManager.GetString("C59___100700___Description", resourceCulture);
            }
        }

        internal static string C59___100700___MainGroup {
            get {
                return ResourceManager.GetString("C59___100700___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100700___Name {
            get {
                return ResourceManager.GetString("C59___100700___Name", resourceCulture);
            }
        }

        internal static string C59___100701___Description {
            get {
                return ResourceManager.GetString("C59___100701___Description", resourceCulture);
            }
        }

        internal static string C59___100701___MainGroup {
            get {
                return ResourceManager.GetString("C59___100701___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100701___Name {
            get {
                return ResourceManager.GetString("C59___100701___Name", resourceCulture);
            }
        }

        internal static string C59___100708___Description {
            get {
                return ResourceManager.GetString("C59___100708___Description", resourceCulture);
            }
        }

        internal static string C59___100708___MainGroup {
            get {
                return ResourceManager.GetString("C59___100708___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100708___Name {
            get {
                return ResourceManager.GetString("C59___100708___Name", resourceCulture);
            }
        }

        internal static string C59___100709___Description {
            get {
                return ResourceManager.GetString("C59___100709___Description", resourceCulture);
            }
        }

        internal static string C59___100709___MainGroup {
            get {
                return ResourceManager.GetString("C59___100709___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100709___Name {
            get {
                return ResourceManager.GetString("C59___100709___Name", resourceCulture);
            }
        }

        internal static string C59___100710___Description {
            get {
                return ResourceManager.GetString("C59___100710___Description", resourceCulture);
            }
        }

        internal static string C59___100710___MainGroup {
            get {
                return ResourceManager.GetString("C59___100710___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100710___Name {
            get {
                return ResourceManager.GetString("C59___100710___Name", resourceCulture);
            }
        }

        internal static string C59___100711___Description {
            get {
                return ResourceManager.GetString("C59___100711___Description", resourceCulture);
            }
        }

        internal static string C59___100711___MainGroup {
            get {
                return ResourceManager.GetString("C59___100711___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100711___Name {
            get {
                return ResourceManager.GetString("C59___100711___Name", resourceCulture);
            }
        }

        internal static string C59___100712___Description {
            get {
                return ResourceManager.GetString("C59___100712___Description", resourceCulture);
            }
        }

        internal static string C59___100712___MainGroup {
            get {
                return ResourceManager.GetString("C59___100712___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100712___Name {
            get {
                return ResourceManager.GetString("C59___100712___Name", resourceCulture);
            }
        }

        internal static string C59___100800___MainGroup {
            get {
                return ResourceManager.GetString("C59___100800___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100800___Name {
            get {
                return ResourceManager.GetString("C59___100800___Name", resourceCulture);
            }
        }

        internal static string C59___100801___Description {
            get {
                return ResourceManager.GetString("C59___100801___Description", resourceCulture);
            }
        }

        internal static string C59___100801___MainGroup {
            get {
                return ResourceManager.GetString("C59___100801___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100801___Name {
            get {
                return ResourceManager.GetString("C59___100801___Name", resourceCulture);
            }
        }

        internal static string C59___100802___MainGroup {
            get {
                return ResourceManager.GetString("C59___100802___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100802___Name {
            get {
                return ResourceManager.GetString("C59___100802___Name", resourceCulture);
            }
        }

        internal static string C59___100819___Description {
            get {
                return ResourceManager.GetString("C59___100819___Description", resourceCulture);
            }
        }

        internal static string C59___100819___MainGroup {
            get {
                return ResourceManager.GetString("C59___100819___MainGroup", resourceCulture);
            }
        }

        internal static string C59___100819___Name {
            get {
                return ResourceManager.GetString("C59___100819___Name", resourceCulture);
            }
        }

        internal static string C59___101200___MainGroup {
            get {
                return ResourceManager.GetString("C59___101200___MainGroup", resourceCulture);
            }
        }

        internal static string C59___101200___Name {
            get {
                return ResourceManager.GetString("C59___101200___Name", resourceCulture);
            }
        }

        internal static string C59___101201___MainGroup {
            get {
                return ResourceManager.GetString("C59___101201___MainGroup", resourceCulture);
            }
        }

        internal static string C59___101201___Name {
            get {
                return ResourceManager.GetString("C59___101201___Name", resourceCulture);
            }
        }

        internal static string C59___101202___MainGroup {
            get {
                return ResourceManager.GetString("C59___101202___MainGroup", resourceCulture);
            }
        }

        internal static string C59___101202___Name {
            get {
                return ResourceManager.GetString("C59___101202___Name", resourceCulture);
            }
        }

        internal static string C59___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____0___MainGroup", resourceCulture);
            }
        }

        internal static string C59___200008____0___Name {
            get {
                return ResourceManager.GetString("C59___200008____0___Name", resourceCulture);
            }
        }

        internal static string C59___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____0___SubGroup", resourceCulture);
            }
        }

        internal static string C59___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____1___MainGroup", resourceCulture);
            }
        }

        internal static string C59___200008____1___Name {
            get {
                return ResourceManager.GetString("C59___200008____1___Name", resourceCulture);
            }
        }

        internal static string C59___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____1___SubGroup", resourceCulture);
            }
        }

        internal static string C59___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____10___MainGroup", resourceCulture);
            }
        }

        internal static string C59___200008____10___Name {
            get {
                return ResourceManager.GetString("C59___200008____10___Name", resourceCulture);
            }
        }

        internal static string C59___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____10___SubGroup", resourceCulture);
            }
        }

        internal static string C59___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____11___MainGroup", resourceCulture);
            }
        }

        internal static string C59___200008____11___Name {
            get {
                return ResourceManager.GetString("C59___200008____11___Name", resourceCulture);
            }
        }

        internal static string C59___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C59___200008____11___SubGroup", resourceCulture);
            }
        }

        internal static string C59___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C59___200008____12___MainGroup", resourceCulture);
            }
        }

        internal static string C59___200008____12___Name {
            get {
                return ResourceManager.GetString("C59___200008____12___Name", resourceCulture);
            }
        }
    }
}
