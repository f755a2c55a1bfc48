namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C75___380043___Name {
            get {
                return ResourceManager.GetString("C75___380043___Name", resourceCulture);
            }
        }
        
        internal static string C75___380043___SubGroup {
            get {
                return ResourceManager.GetString("C75___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380044___MainGroup {
            get {
                return ResourceManager.GetString("C75___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380044___Name {
            get {
                return ResourceManager.GetString("C75___380044___Name", resourceCulture);
            }
        }
        
        internal static string C75___380044___SubGroup {
            get {
                return ResourceManager.GetString("C75___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380045___MainGroup {
            get {
                return ResourceManager.GetString("C75___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380045___Name {
            get {
                return ResourceManager.GetString("C75___380045___Name", resourceCulture);
            }
        }
        
        internal static string C75___380045___SubGroup {
            get {
                return ResourceManager.GetString("C75___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380046___MainGroup {
            get {
                return ResourceManager.GetString("C75___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380046___Name {
            get {
                return ResourceManager.GetString("C75___380046___Name", resourceCulture);
            }
        }
        
        internal static string C75___380046___SubGroup {
            get {
                return ResourceManager.GetString("C75___380046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380047___MainGroup {
            get {
                return ResourceManager.GetString("C75___380047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380047___Name {
            get {
                return ResourceManager.GetString("C75___380047___Name", resourceCulture);
            }
        }
        
        internal static string C75___380047___SubGroup {
            get {
                return ResourceManager.GetString("C75___380047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380048___MainGroup {
            get {
                return ResourceManager.GetString("C75___380048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380048___Name {
            get {
                return ResourceManager.GetString("C75___380048___Name", resourceCulture);
            }
        }
        
        internal static string C75___380048___SubGroup {
            get {
                return ResourceManager.GetString("C75___380048___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380049___MainGroup {
            get {
                return ResourceManager.GetString("C75___380049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380049___Name {
            get {
                return ResourceManager.GetString("C75___380049___Name", resourceCulture);
            }
        }
        
        internal static string C75___380049___SubGroup {
            get {
                return ResourceManager.GetString("C75___380049___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380050___MainGroup {
            get {
                return ResourceManager.GetString("C75___380050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380050___Name {
            get {
                return ResourceManager.GetString("C75___380050___Name", resourceCulture);
            }
        }
        
        internal static string C75___380050___SubGroup {
            get {
                return ResourceManager.GetString("C75___380050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380051___MainGroup {
            get {
                return ResourceManager.GetString("C75___380051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380051___Name {
            get {
                return ResourceManager.GetString("C75___380051___Name", resourceCulture);
            }
        }
        
        internal static string C75___380051___SubGroup {
            get {
                return ResourceManager.GetString("C75___380051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380052___MainGroup {
            get {
                return ResourceManager.GetString("C75___380052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380052___Name {
            get {
                return ResourceManager.GetString("C75___380052___Name", resourceCulture);
            }
        }
        
        internal static string C75___380052___SubGroup {
            get {
                return ResourceManager.GetString("C75___380052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380053___MainGroup {
            get {
                return ResourceManager.GetString("C75___380053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380053___Name {
            get {
                return ResourceManager.GetString("C75___380053___Name", resourceCulture);
            }
        }
        
        internal static string C75___380053___SubGroup {
            get {
                return ResourceManager.GetString("C75___380053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380054___MainGroup {
            get {
                return ResourceManager.GetString("C75___380054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380054___Name {
            get {
                return ResourceManager.GetString("C75___380054___Name", resourceCulture);
            }
        }
        
        internal static string C75___380054___SubGroup {
            get {
                return ResourceManager.GetString("C75___380054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380055___MainGroup {
            get {
                return ResourceManager.GetString("C75___380055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380055___Name {
            get {
                return ResourceManager.GetString("C75___380055___Name", resourceCulture);
            }
        }
        
        internal static string C75___380055___SubGroup {
            get {
                return ResourceManager.GetString("C75___380055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380056___MainGroup {
            get {
                return ResourceManager.GetString("C75___380056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380056___Name {
            get {
                return ResourceManager.GetString("C75___380056___Name", resourceCulture);
            }
        }
        
        internal static string C75___380056___SubGroup {
            get {
                return ResourceManager.GetString("C75___380056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380057___MainGroup {
            get {
                return ResourceManager.GetString("C75___380057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380057___Name {
            get {
                return ResourceManager.GetString("C75___380057___Name", resourceCulture);
            }
        }
        
        internal static string C75___380057___SubGroup {
            get {
                return ResourceManager.GetString("C75___380057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380058___MainGroup {
            get {
                return ResourceManager.GetString("C75___380058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380058___Name {
            get {
                return ResourceManager.GetString("C75___380058___Name", resourceCulture);
            }
        }
        
        internal static string C75___380058___SubGroup {
            get {
                return ResourceManager.GetString("C75___380058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380059___MainGroup {
            get {
                return ResourceManager.GetString("C75___380059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380059___Name {
            get {
                return ResourceManager.GetString("C75___380059___Name", resourceCulture);
            }
        }
        
        internal static string C75___380059___SubGroup {
            get {
                return ResourceManager.GetString("C75___380059___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380060___MainGroup {
            get {
                return ResourceManager.GetString("C75___380060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380060___Name {
            get {
                return ResourceManager.GetString("C75___380060___Name", resourceCulture);
            }
        }
        
        internal static string C75___380060___SubGroup {
            get {
                return ResourceManager.GetString("C75___380060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380061___MainGroup {
            get {
                return ResourceManager.GetString("C75___380061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380061___Name {
            get {
                return ResourceManager.GetString("C75___380061___Name", resourceCulture);
            }
        }
        
        internal static string C75___380061___SubGroup {
            get {
                return ResourceManager.GetString("C75___380061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380062___MainGroup {
            get {
                return ResourceManager.GetString("C75___380062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380062___Name {
            get {
                return ResourceManager.GetString("C75___380062___Name", resourceCulture);
            }
        }
        
        internal static string C75___380062___SubGroup {
            get {
                return ResourceManager.GetString("C75___380062___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380063___MainGroup {
            get {
                return ResourceManager.GetString("C75___380063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380063___Name {
            get {
                return ResourceManager.GetString("C75___380063___Name", resourceCulture);
            }
        }
        
        internal static string C75___380063___SubGroup {
            get {
                return ResourceManager.GetString("C75___380063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380064___MainGroup {
            get {
                return ResourceManager.GetString("C75___380064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380064___Name {
            get {
                return ResourceManager.GetString("C75___380064___Name", resourceCulture);
            }
        }
        
        internal static string C75___380064___SubGroup {
            get {
                return ResourceManager.GetString("C75___380064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380065___MainGroup {
            get {
                return ResourceManager.GetString("C75___380065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380065___Name {
            get {
                return ResourceManager.GetString("C75___380065___Name", resourceCulture);
            }
        }
        
        internal static string C75___380065___SubGroup {
            get {
                return ResourceManager.GetString("C75___380065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380066___MainGroup {
            get {
                return ResourceManager.GetString("C75___380066___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380066___Name {
            get {
                return ResourceManager.GetString("C75___380066___Name", resourceCulture);
            }
        }
        
        internal static string C75___380066___SubGroup {
            get {
                return ResourceManager.GetString("C75___380066___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380067___MainGroup {
            get {
                return ResourceManager.GetString("C75___380067___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380067___Name {
            get {
                return ResourceManager.GetString("C75___380067___Name", resourceCulture);
            }
        }
        
        internal static string C75___380067___SubGroup {
            get {
                return ResourceManager.GetString("C75___380067___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380068___MainGroup {
            get {
                return ResourceManager.GetString("C75___380068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380068___Name {
            get {
                return ResourceManager.GetString("C75___380068___Name", resourceCulture);
            }
        }
        
        internal static string C75___380068___SubGroup {
            get {
                return ResourceManager.GetString("C75___380068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380069___MainGroup {
            get {
                return ResourceManager.GetString("C75___380069___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380069___Name {
            get {
                return ResourceManager.GetString("C75___380069___Name", resourceCulture);
            }
        }
        
        internal static string C75___380069___SubGroup {
            get {
                return ResourceManager.GetString("C75___380069___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380070___MainGroup {
            get {
                return ResourceManager.GetString("C75___380070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380070___Name {
            get {
                return ResourceManager.GetString("C75___380070___Name", resourceCulture);
            }
        }
        
        internal static string C75___380070___SubGroup {
            get {
                return ResourceManager.GetString("C75___380070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380071___MainGroup {
            get {
                return ResourceManager.GetString("C75___380071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380071___Name {
            get {
                return ResourceManager.GetString("C75___380071___Name", resourceCulture);
            }
        }
        
        internal static string C75___380071___SubGroup {
            get {
                return ResourceManager.GetString("C75___380071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380072___MainGroup {
            get {
                return ResourceManager.GetString("C75___380072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380072___Name {
            get {
                return ResourceManager.GetString("C75___380072___Name", resourceCulture);
            }
        }
        
        internal static string C75___380072___SubGroup {
            get {
                return ResourceManager.GetString("C75___380072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380073___MainGroup {
            get {
                return ResourceManager.GetString("C75___380073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380073___Name {
            get {
                return ResourceManager.GetString("C75___380073___Name", resourceCulture);
            }
        }
        
        internal static string C75___380073___SubGroup {
            get {
                return ResourceManager.GetString("C75___380073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380074___MainGroup {
            get {
                return ResourceManager.GetString("C75___380074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380074___Name {
            get {
                return ResourceManager.GetString("C75___380074___Name", resourceCulture);
            }
        }
        
        internal static string C75___380074___SubGroup {
            get {
                return ResourceManager.GetString("C75___380074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380075___MainGroup {
            get {
                return ResourceManager.GetString("C75___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380075___Name {
            get {
                return ResourceManager.GetString("C75___380075___Name", resourceCulture);
            }
        }
        
        internal static string C75___380075___SubGroup {
            get {
                return ResourceManager.GetString("C75___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380076___MainGroup {
            get {
                return ResourceManager.GetString("C75___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380076___Name {
            get {
                return ResourceManager.GetString("C75___380076___Name", resourceCulture);
            }
        }
        
        internal static string C75___380076___SubGroup {
            get {
                return ResourceManager.GetString("C75___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380077___MainGroup {
            get {
                return ResourceManager.GetString("C75___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380077___Name {
            get {
                return ResourceManager.GetString("C75___380077___Name", resourceCulture);
            }
        }
        
        internal static string C75___380077___SubGroup {
            get {
                return ResourceManager.GetString("C75___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380078___MainGroup {
            get {
                return ResourceManager.GetString("C75___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380078___Name {
            get {
                return ResourceManager.GetString("C75___380078___Name", resourceCulture);
            }
        }
        
        internal static string C75___380078___SubGroup {
            get {
                return ResourceManager.GetString("C75___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380079___MainGroup {
            get {
                return ResourceManager.GetString("C75___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380079___Name {
            get {
                return ResourceManager.GetString("C75___380079___Name", resourceCulture);
            }
        }
        
        internal static string C75___380079___SubGroup {
            get {
                return ResourceManager.GetString("C75___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380080___MainGroup {
            get {
                return ResourceManager.GetString("C75___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380080___Name {
            get {
                return ResourceManager.GetString("C75___380080___Name", resourceCulture);
            }
        }
        
        internal static string C75___380080___SubGroup {
            get {
                return ResourceManager.GetString("C75___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380081___MainGroup {
            get {
                return ResourceManager.GetString("C75___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380081___Name {
            get {
                return ResourceManager.GetString("C75___380081___Name", resourceCulture);
            }
        }
        
        internal static string C75___380081___SubGroup {
            get {
                return ResourceManager.GetString("C75___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380082___MainGroup {
            get {
                return ResourceManager.GetString("C75___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380082___Name {
            get {
                return ResourceManager.GetString("C75___380082___Name", resourceCulture);
            }
        }
        
        internal static string C75___380082___SubGroup {
            get {
                return ResourceManager.GetString("C75___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380083___MainGroup {
            get {
                return ResourceManager.GetString("C75___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380083___Name {
            get {
                return ResourceManager.GetString("C75___380083___Name", resourceCulture);
            }
        }
        
        internal static string C75___380083___SubGroup {
            get {
                return ResourceManager.GetString("C75___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C75___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380084______1___Name {
            get {
                return ResourceManager.GetString("C75___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C75___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C75___380084______1___SubGroup", resourceCulture);
            }
        }

        internal static string C75___380084___MainGroup {
            get {
                return ResourceManager.GetString("C75___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380084___Name {
            get {
                return ResourceManager.GetString("C75___380084___Name", resourceCulture);
            }
        }
        
        internal static string C75___380084___SubGroup {
            get {
                return ResourceManager.GetString("C75___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C75___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380085______1___Name {
            get {
                return ResourceManager.GetString("C75___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C75___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C75___380085______1___SubGroup", resourceCulture);
            }
        }

        internal static string C75___380085___MainGroup {
            get {
                return ResourceManager.GetString("C75___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380085___Name {
            get {
                return ResourceManager.GetString("C75___380085___Name", resourceCulture);
            }
        }
        
        internal static string C75___380085___SubGroup {
            get {
                return ResourceManager.GetString("C75___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C75___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380086______1___Name {
            get {
                return ResourceManager.GetString("C75___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C75___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C75___380086______1___SubGroup", resourceCulture);
            }
        }

        internal static string C75___380086___MainGroup {
            get {
                return ResourceManager.GetString("C75___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380086___Name {
            get {
                return ResourceManager.GetString("C75___380086___Name", resourceCulture);
            }
        }
        
        internal static string C75___380086___SubGroup {
            get {
                return ResourceManager.GetString("C75___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C75___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380087______1___Name {
            get {
                return ResourceManager.GetString("C75___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C75___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C75___380087______1___SubGroup", resourceCulture);
            }
        }

        internal static string C75___380087___MainGroup {
            get {
                return ResourceManager.GetString("C75___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380087___Name {
            get {
                return ResourceManager.GetString("C75___380087___Name", resourceCulture);
            }
        }
        
        internal static string C75___380087___SubGroup {
            get {
                return ResourceManager.GetString("C75___380087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380088___MainGroup {
            get {
                return ResourceManager.GetString("C75___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380088___Name {
            get {
                return ResourceManager.GetString("C75___380088___Name", resourceCulture);
            }
        }
        
        internal static string C75___380088___SubGroup {
            get {
                return ResourceManager.GetString("C75___380088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380089___MainGroup {
            get {
                return ResourceManager.GetString("C75___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380089___Name {
            get {
                return ResourceManager.GetString("C75___380089___Name", resourceCulture);
            }
        }
        
        internal static string C75___380089___SubGroup {
            get {
                return ResourceManager.GetString("C75___380089___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380090___MainGroup {
            get {
                return ResourceManager.GetString("C75___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380090___Name {
            get {
                return ResourceManager.GetString("C75___380090___Name", resourceCulture);
            }
        }
        
        internal static string C75___380090___SubGroup {
            get {
                return ResourceManager.GetString("C75___380090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380091___MainGroup {
            get {
                return ResourceManager.GetString("C75___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380091___Name {
            get {
                return ResourceManager.GetString("C75___380091___Name", resourceCulture);
            }
        }
        
        internal static string C75___380091___SubGroup {
            get {
                return ResourceManager.GetString("C75___380091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380092___MainGroup {
            get {
                return ResourceManager.GetString("C75___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380092___Name {
            get {
                return ResourceManager.GetString("C75___380092___Name", resourceCulture);
            }
        }
        
        internal static string C75___380092___SubGroup {
            get {
                return ResourceManager.GetString("C75___380092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___380093___MainGroup {
            get {
                return ResourceManager.GetString("C75___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___380093___Name {
            get {
                return ResourceManager.GetString("C75___380093___Name", resourceCulture);
            }
        }
        
        internal static string C75___380093___SubGroup {
            get {
                return ResourceManager.GetString("C75___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____0___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____0___Name {
            get {
                return ResourceManager.GetString("C75___700000000____0___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____0___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____1___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____1___Name {
            get {
                return ResourceManager.GetString("C75___700000000____1___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____1___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____10___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____10___Name {
            get {
                return ResourceManager.GetString("C75___700000000____10___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____10___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____11___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____11___Name {
            get {
                return ResourceManager.GetString("C75___700000000____11___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____11___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____12___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____12___Name {
            get {
                return ResourceManager.GetString("C75___700000000____12___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____12___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____13___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____13___Name {
            get {
                return ResourceManager.GetString("C75___700000000____13___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____13___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____14___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____14___Name {
            get {
                return ResourceManager.GetString("C75___700000000____14___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____14___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____15___Name {
            get {
                return ResourceManager.GetString("C75___700000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____15___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____16___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____16___Name {
            get {
                return ResourceManager.GetString("C75___700000000____16___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____16___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____17___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____17___Name {
            get {
                return ResourceManager.GetString("C75___700000000____17___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____17___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____18___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____18___Name {
            get {
                return ResourceManager.GetString("C75___700000000____18___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____18___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____19___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____19___Name {
            get {
                return ResourceManager.GetString("C75___700000000____19___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____19___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____2___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____2___Name {
            get {
                return ResourceManager.GetString("C75___700000000____2___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____2___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____20___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____20___Name {
            get {
                return ResourceManager.GetString("C75___700000000____20___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____20___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____21___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____21___Name {
            get {
                return ResourceManager.GetString("C75___700000000____21___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____21___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____22___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____22___Name {
            get {
                return ResourceManager.GetString("C75___700000000____22___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____22___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____23___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____23___Name {
            get {
                return ResourceManager.GetString("C75___700000000____23___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____23___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____24___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____24___MainGroup", resourceCulture);
            }
        }
    }
}
