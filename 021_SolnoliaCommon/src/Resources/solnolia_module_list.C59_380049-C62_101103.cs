namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C59___380049___Name {
            get {
                return ResourceManager.GetString("C59___380049___Name", resourceCulture);
            }
        }
        
        internal static string C59___380049___SubGroup {
            get {
                return ResourceManager.GetString("C59___380049___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380050___MainGroup {
            get {
                return ResourceManager.GetString("C59___380050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380050___Name {
            get {
                return ResourceManager.GetString("C59___380050___Name", resourceCulture);
            }
        }
        
        internal static string C59___380050___SubGroup {
            get {
                return ResourceManager.GetString("C59___380050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380051___MainGroup {
            get {
                return ResourceManager.GetString("C59___380051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380051___Name {
            get {
                return ResourceManager.GetString("C59___380051___Name", resourceCulture);
            }
        }
        
        internal static string C59___380051___SubGroup {
            get {
                return ResourceManager.GetString("C59___380051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380052___MainGroup {
            get {
                return ResourceManager.GetString("C59___380052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380052___Name {
            get {
                return ResourceManager.GetString("C59___380052___Name", resourceCulture);
            }
        }
        
        internal static string C59___380052___SubGroup {
            get {
                return ResourceManager.GetString("C59___380052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380053___MainGroup {
            get {
                return ResourceManager.GetString("C59___380053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380053___Name {
            get {
                return ResourceManager.GetString("C59___380053___Name", resourceCulture);
            }
        }
        
        internal static string C59___380053___SubGroup {
            get {
                return ResourceManager.GetString("C59___380053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380054___MainGroup {
            get {
                return ResourceManager.GetString("C59___380054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380054___Name {
            get {
                return ResourceManager.GetString("C59___380054___Name", resourceCulture);
            }
        }
        
        internal static string C59___380054___SubGroup {
            get {
                return ResourceManager.GetString("C59___380054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380055___MainGroup {
            get {
                return ResourceManager.GetString("C59___380055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380055___Name {
            get {
                return ResourceManager.GetString("C59___380055___Name", resourceCulture);
            }
        }
        
        internal static string C59___380055___SubGroup {
            get {
                return ResourceManager.GetString("C59___380055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380056___MainGroup {
            get {
                return ResourceManager.GetString("C59___380056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380056___Name {
            get {
                return ResourceManager.GetString("C59___380056___Name", resourceCulture);
            }
        }
        
        internal static string C59___380056___SubGroup {
            get {
                return ResourceManager.GetString("C59___380056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380057___MainGroup {
            get {
                return ResourceManager.GetString("C59___380057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380057___Name {
            get {
                return ResourceManager.GetString("C59___380057___Name", resourceCulture);
            }
        }
        
        internal static string C59___380057___SubGroup {
            get {
                return ResourceManager.GetString("C59___380057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380058___MainGroup {
            get {
                return ResourceManager.GetString("C59___380058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380058___Name {
            get {
                return ResourceManager.GetString("C59___380058___Name", resourceCulture);
            }
        }
        
        internal static string C59___380058___SubGroup {
            get {
                return ResourceManager.GetString("C59___380058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380059___MainGroup {
            get {
                return ResourceManager.GetString("C59___380059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380059___Name {
            get {
                return ResourceManager.GetString("C59___380059___Name", resourceCulture);
            }
        }
        
        internal static string C59___380059___SubGroup {
            get {
                return ResourceManager.GetString("C59___380059___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380060___MainGroup {
            get {
                return ResourceManager.GetString("C59___380060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380060___Name {
            get {
                return ResourceManager.GetString("C59___380060___Name", resourceCulture);
            }
        }
        
        internal static string C59___380060___SubGroup {
            get {
                return ResourceManager.GetString("C59___380060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380061___MainGroup {
            get {
                return ResourceManager.GetString("C59___380061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380061___Name {
            get {
                return ResourceManager.GetString("C59___380061___Name", resourceCulture);
            }
        }
        
        internal static string C59___380061___SubGroup {
            get {
                return ResourceManager.GetString("C59___380061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380062___MainGroup {
            get {
                return ResourceManager.GetString("C59___380062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380062___Name {
            get {
                return ResourceManager.GetString("C59___380062___Name", resourceCulture);
            }
        }
        
        internal static string C59___380062___SubGroup {
            get {
                return ResourceManager.GetString("C59___380062___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380063___MainGroup {
            get {
                return ResourceManager.GetString("C59___380063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380063___Name {
            get {
                return ResourceManager.GetString("C59___380063___Name", resourceCulture);
            }
        }
        
        internal static string C59___380063___SubGroup {
            get {
                return ResourceManager.GetString("C59___380063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380064___MainGroup {
            get {
                return ResourceManager.GetString("C59___380064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380064___Name {
            get {
                return ResourceManager.GetString("C59___380064___Name", resourceCulture);
            }
        }
        
        internal static string C59___380064___SubGroup {
            get {
                return ResourceManager.GetString("C59___380064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380065___MainGroup {
            get {
                return ResourceManager.GetString("C59___380065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380065___Name {
            get {
                return ResourceManager.GetString("C59___380065___Name", resourceCulture);
            }
        }
        
        internal static string C59___380065___SubGroup {
            get {
                return ResourceManager.GetString("C59___380065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380066___MainGroup {
            get {
                return ResourceManager.GetString("C59___380066___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380066___Name {
            get {
                return ResourceManager.GetString("C59___380066___Name", resourceCulture);
            }
        }
        
        internal static string C59___380066___SubGroup {
            get {
                return ResourceManager.GetString("C59___380066___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380067___MainGroup {
            get {
                return ResourceManager.GetString("C59___380067___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380067___Name {
            get {
                return ResourceManager.GetString("C59___380067___Name", resourceCulture);
            }
        }
        
        internal static string C59___380067___SubGroup {
            get {
                return ResourceManager.GetString("C59___380067___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380068___MainGroup {
            get {
                return ResourceManager.GetString("C59___380068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380068___Name {
            get {
                return ResourceManager.GetString("C59___380068___Name", resourceCulture);
            }
        }
        
        internal static string C59___380068___SubGroup {
            get {
                return ResourceManager.GetString("C59___380068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380069___MainGroup {
            get {
                return ResourceManager.GetString("C59___380069___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380069___Name {
            get {
                return ResourceManager.GetString("C59___380069___Name", resourceCulture);
            }
        }
        
        internal static string C59___380069___SubGroup {
            get {
                return ResourceManager.GetString("C59___380069___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380070___MainGroup {
            get {
                return ResourceManager.GetString("C59___380070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380070___Name {
            get {
                return ResourceManager.GetString("C59___380070___Name", resourceCulture);
            }
        }
        
        internal static string C59___380070___SubGroup {
            get {
                return ResourceManager.GetString("C59___380070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380071___MainGroup {
            get {
                return ResourceManager.GetString("C59___380071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380071___Name {
            get {
                return ResourceManager.GetString("C59___380071___Name", resourceCulture);
            }
        }
        
        internal static string C59___380071___SubGroup {
            get {
                return ResourceManager.GetString("C59___380071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380072___MainGroup {
            get {
                return ResourceManager.GetString("C59___380072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380072___Name {
            get {
                return ResourceManager.GetString("C59___380072___Name", resourceCulture);
            }
        }
        
        internal static string C59___380072___SubGroup {
            get {
                return ResourceManager.GetString("C59___380072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380073___MainGroup {
            get {
                return ResourceManager.GetString("C59___380073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380073___Name {
            get {
                return ResourceManager.GetString("C59___380073___Name", resourceCulture);
            }
        }
        
        internal static string C59___380073___SubGroup {
            get {
                return ResourceManager.GetString("C59___380073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380074___MainGroup {
            get {
                return ResourceManager.GetString("C59___380074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380074___Name {
            get {
                return ResourceManager.GetString("C59___380074___Name", resourceCulture);
            }
        }
        
        internal static string C59___380074___SubGroup {
            get {
                return ResourceManager.GetString("C59___380074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380075___MainGroup {
            get {
                return ResourceManager.GetString("C59___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380075___Name {
            get {
                return ResourceManager.GetString("C59___380075___Name", resourceCulture);
            }
        }
        
        internal static string C59___380075___SubGroup {
            get {
                return ResourceManager.GetString("C59___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380076___MainGroup {
            get {
                return ResourceManager.GetString("C59___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380076___Name {
            get {
                return ResourceManager.GetString("C59___380076___Name", resourceCulture);
            }
        }
        
        internal static string C59___380076___SubGroup {
            get {
                return ResourceManager.GetString("C59___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380077___MainGroup {
            get {
                return ResourceManager.GetString("C59___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380077___Name {
            get {
                return ResourceManager.GetString("C59___380077___Name", resourceCulture);
            }
        }
        
        internal static string C59___380077___SubGroup {
            get {
                return ResourceManager.GetString("C59___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380078___MainGroup {
            get {
                return ResourceManager.GetString("C59___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380078___Name {
            get {
                return ResourceManager.GetString("C59___380078___Name", resourceCulture);
            }
        }
        
        internal static string C59___380078___SubGroup {
            get {
                return ResourceManager.GetString("C59___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380079___MainGroup {
            get {
                return ResourceManager.GetString("C59___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380079___Name {
            get {
                return ResourceManager.GetString("C59___380079___Name", resourceCulture);
            }
        }
        
        internal static string C59___380079___SubGroup {
            get {
                return ResourceManager.GetString("C59___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380080___MainGroup {
            get {
                return ResourceManager.GetString("C59___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380080___Name {
            get {
                return ResourceManager.GetString("C59___380080___Name", resourceCulture);
            }
        }
        
        internal static string C59___380080___SubGroup {
            get {
                return ResourceManager.GetString("C59___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380081___MainGroup {
            get {
                return ResourceManager.GetString("C59___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380081___Name {
            get {
                return ResourceManager.GetString("C59___380081___Name", resourceCulture);
            }
        }
        
        internal static string C59___380081___SubGroup {
            get {
                return ResourceManager.GetString("C59___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380082___MainGroup {
            get {
                return ResourceManager.GetString("C59___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380082___Name {
            get {
                return ResourceManager.GetString("C59___380082___Name", resourceCulture);
            }
        }
        
        internal static string C59___380082___SubGroup {
            get {
                return ResourceManager.GetString("C59___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380083___MainGroup {
            get {
                return ResourceManager.GetString("C59___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380083___Name {
            get {
                return ResourceManager.GetString("C59___380083___Name", resourceCulture);
            }
        }
        
        internal static string C59___380083___SubGroup {
            get {
                return ResourceManager.GetString("C59___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380084______1___Name {
            get {
                return ResourceManager.GetString("C59___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380084___MainGroup {
            get {
                return ResourceManager.GetString("C59___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380084___Name {
            get {
                return ResourceManager.GetString("C59___380084___Name", resourceCulture);
            }
        }
        
        internal static string C59___380084___SubGroup {
            get {
                return ResourceManager.GetString("C59___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380085______1___Name {
            get {
                return ResourceManager.GetString("C59___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380085___MainGroup {
            get {
                return ResourceManager.GetString("C59___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380085___Name {
            get {
                return ResourceManager.GetString("C59___380085___Name", resourceCulture);
            }
        }
        
        internal static string C59___380085___SubGroup {
            get {
                return ResourceManager.GetString("C59___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380086______1___Name {
            get {
                return ResourceManager.GetString("C59___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380086___MainGroup {
            get {
                return ResourceManager.GetString("C59___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380086___Name {
            get {
                return ResourceManager.GetString("C59___380086___Name", resourceCulture);
            }
        }
        
        internal static string C59___380086___SubGroup {
            get {
                return ResourceManager.GetString("C59___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380087______1___Name {
            get {
                return ResourceManager.GetString("C59___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380087___MainGroup {
            get {
                return ResourceManager.GetString("C59___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380087___Name {
            get {
                return ResourceManager.GetString("C59___380087___Name", resourceCulture);
            }
        }
        
        internal static string C59___380087___SubGroup {
            get {
                return ResourceManager.GetString("C59___380087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380088___MainGroup {
            get {
                return ResourceManager.GetString("C59___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380088___Name {
            get {
                return ResourceManager.GetString("C59___380088___Name", resourceCulture);
            }
        }
        
        internal static string C59___380088___SubGroup {
            get {
                return ResourceManager.GetString("C59___380088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380089___MainGroup {
            get {
                return ResourceManager.GetString("C59___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380089___Name {
            get {
                return ResourceManager.GetString("C59___380089___Name", resourceCulture);
            }
        }
        
        internal static string C59___380089___SubGroup {
            get {
                return ResourceManager.GetString("C59___380089___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380090___MainGroup {
            get {
                return ResourceManager.GetString("C59___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380090___Name {
            get {
                return ResourceManager.GetString("C59___380090___Name", resourceCulture);
            }
        }
        
        internal static string C59___380090___SubGroup {
            get {
                return ResourceManager.GetString("C59___380090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380091___MainGroup {
            get {
                return ResourceManager.GetString("C59___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380091___Name {
            get {
                return ResourceManager.GetString("C59___380091___Name", resourceCulture);
            }
        }
        
        internal static string C59___380091___SubGroup {
            get {
                return ResourceManager.GetString("C59___380091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380092___MainGroup {
            get {
                return ResourceManager.GetString("C59___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380092___Name {
            get {
                return ResourceManager.GetString("C59___380092___Name", resourceCulture);
            }
        }
        
        internal static string C59___380092___SubGroup {
            get {
                return ResourceManager.GetString("C59___380092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___380093___MainGroup {
            get {
                return ResourceManager.GetString("C59___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___380093___Name {
            get {
                return ResourceManager.GetString("C59___380093___Name", resourceCulture);
            }
        }
        
        internal static string C59___380093___SubGroup {
            get {
                return ResourceManager.GetString("C59___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___394001___MainGroup {
            get {
                return ResourceManager.GetString("C59___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___394001___Name {
            get {
                return ResourceManager.GetString("C59___394001___Name", resourceCulture);
            }
        }
        
        internal static string C59___394001___SubGroup {
            get {
                return ResourceManager.GetString("C59___394001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___394002___MainGroup {
            get {
                return ResourceManager.GetString("C59___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___394002___Name {
            get {
                return ResourceManager.GetString("C59___394002___Name", resourceCulture);
            }
        }
        
        internal static string C59___394002___SubGroup {
            get {
                return ResourceManager.GetString("C59___394002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___394003___MainGroup {
            get {
                return ResourceManager.GetString("C59___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___394003___Name {
            get {
                return ResourceManager.GetString("C59___394003___Name", resourceCulture);
            }
        }
        
        internal static string C59___394003___SubGroup {
            get {
                return ResourceManager.GetString("C59___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100500___Description {
            get {
                return ResourceManager.GetString("C62___100500___Description", resourceCulture);
            }
        }
        
        internal static string C62___100500___MainGroup {
            get {
                return ResourceManager.GetString("C62___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100500___Name {
            get {
                return ResourceManager.GetString("C62___100500___Name", resourceCulture);
            }
        }
        
        internal static string C62___100501___Description {
            get {
                return ResourceManager.GetString("C62___100501___Description", resourceCulture);
            }
        }
        
        internal static string C62___100501___MainGroup {
            get {
                return ResourceManager.GetString("C62___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100501___Name {
            get {
                return ResourceManager.GetString("C62___100501___Name", resourceCulture);
            }
        }
        
        internal static string C62___100600___MainGroup {
            get {
                return ResourceManager.GetString("C62___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100600___Name {
            get {
                return ResourceManager.GetString("C62___100600___Name", resourceCulture);
            }
        }
        
        internal static string C62___100600___SubGroup {
            get {
                return ResourceManager.GetString("C62___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100601___MainGroup {
            get {
                return ResourceManager.GetString("C62___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100601___Name {
            get {
                return ResourceManager.GetString("C62___100601___Name", resourceCulture);
            }
        }
        
        internal static string C62___100601___SubGroup {
            get {
                return ResourceManager.GetString("C62___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100602___MainGroup {
            get {
                return ResourceManager.GetString("C62___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100602___Name {
            get {
                return ResourceManager.GetString("C62___100602___Name", resourceCulture);
            }
        }
        
        internal static string C62___100602___SubGroup {
            get {
                return ResourceManager.GetString("C62___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100613___MainGroup {
            get {
                return ResourceManager.GetString("C62___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100613___Name {
            get {
                return ResourceManager.GetString("C62___100613___Name", resourceCulture);
            }
        }
        
        internal static string C62___100613___SubGroup {
            get {
                return ResourceManager.GetString("C62___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100614___MainGroup {
            get {
                return ResourceManager.GetString("C62___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100614___Name {
            get {
                return ResourceManager.GetString("C62___100614___Name", resourceCulture);
            }
        }
        
        internal static string C62___100614___SubGroup {
            get {
                return ResourceManager.GetString("C62___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100700___MainGroup {
            get {
                return ResourceManager.GetString("C62___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100700___Name {
            get {
                return ResourceManager.GetString("C62___100700___Name", resourceCulture);
            }
        }
        
        internal static string C62___100700___SubGroup {
            get {
                return ResourceManager.GetString("C62___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100701___MainGroup {
            get {
                return ResourceManager.GetString("C62___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100701___Name {
            get {
                return ResourceManager.GetString("C62___100701___Name", resourceCulture);
            }
        }
        
        internal static string C62___100701___SubGroup {
            get {
                return ResourceManager.GetString("C62___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100708___MainGroup {
            get {
                return ResourceManager.GetString("C62___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100708___Name {
            get {
                return ResourceManager.GetString("C62___100708___Name", resourceCulture);
            }
        }
        
        internal static string C62___100708___SubGroup {
            get {
                return ResourceManager.GetString("C62___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100709___MainGroup {
            get {
                return ResourceManager.GetString("C62___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100709___Name {
            get {
                return ResourceManager.GetString("C62___100709___Name", resourceCulture);
            }
        }
        
        internal static string C62___100709___SubGroup {
            get {
                return ResourceManager.GetString("C62___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100710___MainGroup {
            get {
                return ResourceManager.GetString("C62___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100710___Name {
            get {
                return ResourceManager.GetString("C62___100710___Name", resourceCulture);
            }
        }
        
        internal static string C62___100710___SubGroup {
            get {
                return ResourceManager.GetString("C62___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100711___MainGroup {
            get {
                return ResourceManager.GetString("C62___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100711___Name {
            get {
                return ResourceManager.GetString("C62___100711___Name", resourceCulture);
            }
        }
        
        internal static string C62___100711___SubGroup {
            get {
                return ResourceManager.GetString("C62___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100712___MainGroup {
            get {
                return ResourceManager.GetString("C62___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100712___Name {
            get {
                return ResourceManager.GetString("C62___100712___Name", resourceCulture);
            }
        }
        
        internal static string C62___100712___SubGroup {
            get {
                return ResourceManager.GetString("C62___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100800___MainGroup {
            get {
                return ResourceManager.GetString("C62___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100800___Name {
            get {
                return ResourceManager.GetString("C62___100800___Name", resourceCulture);
            }
        }
        
        internal static string C62___100800___SubGroup {
            get {
                return ResourceManager.GetString("C62___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100801___Description {
            get {
                return ResourceManager.GetString("C62___100801___Description", resourceCulture);
            }
        }
        
        internal static string C62___100801___MainGroup {
            get {
                return ResourceManager.GetString("C62___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100801___Name {
            get {
                return ResourceManager.GetString("C62___100801___Name", resourceCulture);
            }
        }
        
        internal static string C62___100801___SubGroup {
            get {
                return ResourceManager.GetString("C62___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100802___MainGroup {
            get {
                return ResourceManager.GetString("C62___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100802___Name {
            get {
                return ResourceManager.GetString("C62___100802___Name", resourceCulture);
            }
        }
        
        internal static string C62___100802___SubGroup {
            get {
                return ResourceManager.GetString("C62___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___100807___MainGroup {
            get {
                return ResourceManager.GetString("C62___100807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___100807___Name {
            get {
                return ResourceManager.GetString("C62___100807___Name", resourceCulture);
            }
        }
        
        internal static string C62___100807___SubGroup {
            get {
                return ResourceManager.GetString("C62___100807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___101100___MainGroup {
            get {
                return ResourceManager.GetString("C62___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___101100___Name {
            get {
                return ResourceManager.GetString("C62___101100___Name", resourceCulture);
            }
        }
        
        internal static string C62___101100___SubGroup {
            get {
                return ResourceManager.GetString("C62___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___101101___MainGroup {
            get {
                return ResourceManager.GetString("C62___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___101101___Name {
            get {
                return ResourceManager.GetString("C62___101101___Name", resourceCulture);
            }
        }
        
        internal static string C62___101101___SubGroup {
            get {
                return ResourceManager.GetString("C62___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___101102___MainGroup {
            get {
                return ResourceManager.GetString("C62___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___101102___Name {
            get {
                return ResourceManager.GetString("C62___101102___Name", resourceCulture);
            }
        }
        
        internal static string C62___101102___SubGroup {
            get {
                return ResourceManager.GetString("C62___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C62___101103___MainGroup {
            get {
                return ResourceManager.GetString("C62___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C62___101103___Name {
            get {
                return ResourceManager.GetString("C62___101103___Name", resourceCulture);
            }
        }
        
        internal static string C62___101103___SubGroup {
            get {
                return ResourceManager.GetString("C62___101103___SubGroup", resourceCulture);
            }
        }
    }
}
