namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C63___380062___MainGroup {
            get {
                return ResourceManager.GetString("C63___380062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380062___Name {
            get {
                return ResourceManager.GetString("C63___380062___Name", resourceCulture);
            }
        }
        
        internal static string C63___380062___SubGroup {
            get {
                return ResourceManager.GetString("C63___380062___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380063___MainGroup {
            get {
                return ResourceManager.GetString("C63___380063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380063___Name {
            get {
                return ResourceManager.GetString("C63___380063___Name", resourceCulture);
            }
        }
        
        internal static string C63___380063___SubGroup {
            get {
                return ResourceManager.GetString("C63___380063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380064___MainGroup {
            get {
                return ResourceManager.GetString("C63___380064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380064___Name {
            get {
                return ResourceManager.GetString("C63___380064___Name", resourceCulture);
            }
        }
        
        internal static string C63___380064___SubGroup {
            get {
                return ResourceManager.GetString("C63___380064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380065___MainGroup {
            get {
                return ResourceManager.GetString("C63___380065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380065___Name {
            get {
                return ResourceManager.GetString("C63___380065___Name", resourceCulture);
            }
        }
        
        internal static string C63___380065___SubGroup {
            get {
                return ResourceManager.GetString("C63___380065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380066___MainGroup {
            get {
                return ResourceManager.GetString("C63___380066___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380066___Name {
            get {
                return ResourceManager.GetString("C63___380066___Name", resourceCulture);
            }
        }
        
        internal static string C63___380066___SubGroup {
            get {
                return ResourceManager.GetString("C63___380066___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380067___MainGroup {
            get {
                return ResourceManager.GetString("C63___380067___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380067___Name {
            get {
                return ResourceManager.GetString("C63___380067___Name", resourceCulture);
            }
        }
        
        internal static string C63___380067___SubGroup {
            get {
                return ResourceManager.GetString("C63___380067___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380068___MainGroup {
            get {
                return ResourceManager.GetString("C63___380068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380068___Name {
            get {
                return ResourceManager.GetString("C63___380068___Name", resourceCulture);
            }
        }
        
        internal static string C63___380068___SubGroup {
            get {
                return ResourceManager.GetString("C63___380068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380069___MainGroup {
            get {
                return ResourceManager.GetString("C63___380069___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380069___Name {
            get {
                return ResourceManager.GetString("C63___380069___Name", resourceCulture);
            }
        }
        
        internal static string C63___380069___SubGroup {
            get {
                return ResourceManager.GetString("C63___380069___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380070___MainGroup {
            get {
                return ResourceManager.GetString("C63___380070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380070___Name {
            get {
                return ResourceManager.GetString("C63___380070___Name", resourceCulture);
            }
        }
        
        internal static string C63___380070___SubGroup {
            get {
                return ResourceManager.GetString("C63___380070___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380071___MainGroup {
            get {
                return ResourceManager.GetString("C63___380071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380071___Name {
            get {
                return ResourceManager.GetString("C63___380071___Name", resourceCulture);
            }
        }
        
        internal static string C63___380071___SubGroup {
            get {
                return ResourceManager.GetString("C63___380071___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380072___MainGroup {
            get {
                return ResourceManager.GetString("C63___380072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380072___Name {
            get {
                return ResourceManager.GetString("C63___380072___Name", resourceCulture);
            }
        }
        
        internal static string C63___380072___SubGroup {
            get {
                return ResourceManager.GetString("C63___380072___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380073___MainGroup {
            get {
                return ResourceManager.GetString("C63___380073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380073___Name {
            get {
                return ResourceManager.GetString("C63___380073___Name", resourceCulture);
            }
        }
        
        internal static string C63___380073___SubGroup {
            get {
                return ResourceManager.GetString("C63___380073___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380074___MainGroup {
            get {
                return ResourceManager.GetString("C63___380074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380074___Name {
            get {
                return ResourceManager.GetString("C63___380074___Name", resourceCulture);
            }
        }
        
        internal static string C63___380074___SubGroup {
            get {
                return ResourceManager.GetString("C63___380074___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380075___MainGroup {
            get {
                return ResourceManager.GetString("C63___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380075___Name {
            get {
                return ResourceManager.GetString("C63___380075___Name", resourceCulture);
            }
        }
        
        internal static string C63___380075___SubGroup {
            get {
                return ResourceManager.GetString("C63___380075___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380076___MainGroup {
            get {
                return ResourceManager.GetString("C63___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380076___Name {
            get {
                return ResourceManager.GetString("C63___380076___Name", resourceCulture);
            }
        }
        
        internal static string C63___380076___SubGroup {
            get {
                return ResourceManager.GetString("C63___380076___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380077___MainGroup {
            get {
                return ResourceManager.GetString("C63___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380077___Name {
            get {
                return ResourceManager.GetString("C63___380077___Name", resourceCulture);
            }
        }
        
        internal static string C63___380077___SubGroup {
            get {
                return ResourceManager.GetString("C63___380077___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380078___MainGroup {
            get {
                return ResourceManager.GetString("C63___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380078___Name {
            get {
                return ResourceManager.GetString("C63___380078___Name", resourceCulture);
            }
        }
        
        internal static string C63___380078___SubGroup {
            get {
                return ResourceManager.GetString("C63___380078___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380079___MainGroup {
            get {
                return ResourceManager.GetString("C63___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380079___Name {
            get {
                return ResourceManager.GetString("C63___380079___Name", resourceCulture);
            }
        }
        
        internal static string C63___380079___SubGroup {
            get {
                return ResourceManager.GetString("C63___380079___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380080___MainGroup {
            get {
                return ResourceManager.GetString("C63___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380080___Name {
            get {
                return ResourceManager.GetString("C63___380080___Name", resourceCulture);
            }
        }
        
        internal static string C63___380080___SubGroup {
            get {
                return ResourceManager.GetString("C63___380080___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380081___MainGroup {
            get {
                return ResourceManager.GetString("C63___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380081___Name {
            get {
                return ResourceManager.GetString("C63___380081___Name", resourceCulture);
            }
        }
        
        internal static string C63___380081___SubGroup {
            get {
                return ResourceManager.GetString("C63___380081___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380082___MainGroup {
            get {
                return ResourceManager.GetString("C63___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380082___Name {
            get {
                return ResourceManager.GetString("C63___380082___Name", resourceCulture);
            }
        }
        
        internal static string C63___380082___SubGroup {
            get {
                return ResourceManager.GetString("C63___380082___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380083___MainGroup {
            get {
                return ResourceManager.GetString("C63___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380083___Name {
            get {
                return ResourceManager.GetString("C63___380083___Name", resourceCulture);
            }
        }
        
        internal static string C63___380083___SubGroup {
            get {
                return ResourceManager.GetString("C63___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380084______1___Name {
            get {
                return ResourceManager.GetString("C63___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380084___MainGroup {
            get {
                return ResourceManager.GetString("C63___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380084___Name {
            get {
                return ResourceManager.GetString("C63___380084___Name", resourceCulture);
            }
        }
        
        internal static string C63___380084___SubGroup {
            get {
                return ResourceManager.GetString("C63___380084___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380085______1___Name {
            get {
                return ResourceManager.GetString("C63___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380085___MainGroup {
            get {
                return ResourceManager.GetString("C63___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380085___Name {
            get {
                return ResourceManager.GetString("C63___380085___Name", resourceCulture);
            }
        }
        
        internal static string C63___380085___SubGroup {
            get {
                return ResourceManager.GetString("C63___380085___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380086______1___Name {
            get {
                return ResourceManager.GetString("C63___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380086___MainGroup {
            get {
                return ResourceManager.GetString("C63___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380086___Name {
            get {
                return ResourceManager.GetString("C63___380086___Name", resourceCulture);
            }
        }
        
        internal static string C63___380086___SubGroup {
            get {
                return ResourceManager.GetString("C63___380086___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C63___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380087______1___Name {
            get {
                return ResourceManager.GetString("C63___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C63___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C63___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___380087___MainGroup {
            get {
                return ResourceManager.GetString("C63___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380087___Name {
            get {
                return ResourceManager.GetString("C63___380087___Name", resourceCulture);
            }
        }
        
        internal static string C63___380087___SubGroup {
            get {
                return ResourceManager.GetString("C63___380087___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380088___MainGroup {
            get {
                return ResourceManager.GetString("C63___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380088___Name {
            get {
                return ResourceManager.GetString("C63___380088___Name", resourceCulture);
            }
        }
        
        internal static string C63___380088___SubGroup {
            get {
                return ResourceManager.GetString("C63___380088___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380089___MainGroup {
            get {
                return ResourceManager.GetString("C63___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380089___Name {
            get {
                return ResourceManager.GetString("C63___380089___Name", resourceCulture);
            }
        }
        
        internal static string C63___380089___SubGroup {
            get {
                return ResourceManager.GetString("C63___380089___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380090___MainGroup {
            get {
                return ResourceManager.GetString("C63___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380090___Name {
            get {
                return ResourceManager.GetString("C63___380090___Name", resourceCulture);
            }
        }
        
        internal static string C63___380090___SubGroup {
            get {
                return ResourceManager.GetString("C63___380090___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380091___MainGroup {
            get {
                return ResourceManager.GetString("C63___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380091___Name {
            get {
                return ResourceManager.GetString("C63___380091___Name", resourceCulture);
            }
        }
        
        internal static string C63___380091___SubGroup {
            get {
                return ResourceManager.GetString("C63___380091___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380092___MainGroup {
            get {
                return ResourceManager.GetString("C63___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380092___Name {
            get {
                return ResourceManager.GetString("C63___380092___Name", resourceCulture);
            }
        }
        
        internal static string C63___380092___SubGroup {
            get {
                return ResourceManager.GetString("C63___380092___SubGroup", resourceCulture);
            }
        }

        internal static string C63___380093___MainGroup {
            get {
                return ResourceManager.GetString("C63___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___380093___Name {
            get {
                return ResourceManager.GetString("C63___380093___Name", resourceCulture);
            }
        }
        
        internal static string C63___380093___SubGroup {
            get {
                return ResourceManager.GetString("C63___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___394001___MainGroup {
            get {
                return ResourceManager.GetString("C63___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___394001___Name {
            get {
                return ResourceManager.GetString("C63___394001___Name", resourceCulture);
            }
        }
        
        internal static string C63___394001___SubGroup {
            get {
                return ResourceManager.GetString("C63___394001___SubGroup", resourceCulture);
            }
        }

        internal static string C63___394002___MainGroup {
            get {
                return ResourceManager.GetString("C63___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___394002___Name {
            get {
                return ResourceManager.GetString("C63___394002___Name", resourceCulture);
            }
        }
        
        internal static string C63___394002___SubGroup {
            get {
                return ResourceManager.GetString("C63___394002___SubGroup", resourceCulture);
            }
        }

        internal static string C63___394003___MainGroup {
            get {
                return ResourceManager.GetString("C63___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___394003___Name {
            get {
                return ResourceManager.GetString("C63___394003___Name", resourceCulture);
            }
        }
        
        internal static string C63___394003___SubGroup {
            get {
                return ResourceManager.GetString("C63___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C63___400000___MainGroup {
            get {
                return ResourceManager.GetString("C63___400000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400000___Name {
            get {
                return ResourceManager.GetString("C63___400000___Name", resourceCulture);
            }
        }

        internal static string C63___400001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001_____0___Name {
            get {
                return ResourceManager.GetString("C63___400001_____0___Name", resourceCulture);
            }
        }

        internal static string C63___400001_____127___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001_____127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001_____127___Name {
            get {
                return ResourceManager.GetString("C63___400001_____127___Name", resourceCulture);
            }
        }

        internal static string C63___400001_____255___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001_____255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001_____255___Name {
            get {
                return ResourceManager.GetString("C63___400001_____255___Name", resourceCulture);
            }
        }

        internal static string C63___400001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001_____4___Name {
            get {
                return ResourceManager.GetString("C63___400001_____4___Name", resourceCulture);
            }
        }

        internal static string C63___400001_____5___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001_____5___Name {
            get {
                return ResourceManager.GetString("C63___400001_____5___Name", resourceCulture);
            }
        }

        internal static string C63___400001___MainGroup {
            get {
                return ResourceManager.GetString("C63___400001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400001___Name {
            get {
                return ResourceManager.GetString("C63___400001___Name", resourceCulture);
            }
        }

        internal static string C63___400002____0___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____0___Name {
            get {
                return ResourceManager.GetString("C63___400002____0___Name", resourceCulture);
            }
        }

        internal static string C63___400002____1___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____1___Name {
            get {
                return ResourceManager.GetString("C63___400002____1___Name", resourceCulture);
            }
        }

        internal static string C63___400002____2___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____2___Name {
            get {
                return ResourceManager.GetString("C63___400002____2___Name", resourceCulture);
            }
        }

        internal static string C63___400002____3___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____3___Name {
            get {
                return ResourceManager.GetString("C63___400002____3___Name", resourceCulture);
            }
        }

        internal static string C63___400002____4___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____4___Name {
            get {
                return ResourceManager.GetString("C63___400002____4___Name", resourceCulture);
            }
        }

        internal static string C63___400002____5___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____5___Name {
            get {
                return ResourceManager.GetString("C63___400002____5___Name", resourceCulture);
            }
        }
        
        internal static string C63___400002____7___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002____7___Name {
            get {
                return ResourceManager.GetString("C63___400002____7___Name", resourceCulture);
            }
        }
        
        internal static string C63___400002___MainGroup {
            get {
                return ResourceManager.GetString("C63___400002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400002___Name {
            get {
                return ResourceManager.GetString("C63___400002___Name", resourceCulture);
            }
        }
        
        internal static string C63___400019___MainGroup {
            get {
                return ResourceManager.GetString("C63___400019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400019___Name {
            get {
                return ResourceManager.GetString("C63___400019___Name", resourceCulture);
            }
        }
        
        internal static string C63___400020___MainGroup {
            get {
                return ResourceManager.GetString("C63___400020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400020___Name {
            get {
                return ResourceManager.GetString("C63___400020___Name", resourceCulture);
            }
        }
        
        internal static string C63___400021___MainGroup {
            get {
                return ResourceManager.GetString("C63___400021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400021___Name {
            get {
                return ResourceManager.GetString("C63___400021___Name", resourceCulture);
            }
        }
        
        internal static string C63___400022___MainGroup {
            get {
                return ResourceManager.GetString("C63___400022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400022___Name {
            get {
                return ResourceManager.GetString("C63___400022___Name", resourceCulture);
            }
        }
        
        internal static string C63___400023___MainGroup {
            get {
                return ResourceManager.GetString("C63___400023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400023___Name {
            get {
                return ResourceManager.GetString("C63___400023___Name", resourceCulture);
            }
        }
        
        internal static string C63___400030___MainGroup {
            get {
                return ResourceManager.GetString("C63___400030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400030___Name {
            get {
                return ResourceManager.GetString("C63___400030___Name", resourceCulture);
            }
        }
        
        internal static string C63___400100___MainGroup {
            get {
                return ResourceManager.GetString("C63___400100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400100___Name {
            get {
                return ResourceManager.GetString("C63___400100___Name", resourceCulture);
            }
        }
        
        internal static string C63___400400___MainGroup {
            get {
                return ResourceManager.GetString("C63___400400___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400400___Name {
            get {
                return ResourceManager.GetString("C63___400400___Name", resourceCulture);
            }
        }
        
        internal static string C63___400900___MainGroup {
            get {
                return ResourceManager.GetString("C63___400900___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400900___Name {
            get {
                return ResourceManager.GetString("C63___400900___Name", resourceCulture);
            }
        }
        
        internal static string C63___400901___MainGroup {
            get {
                return ResourceManager.GetString("C63___400901___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400901___Name {
            get {
                return ResourceManager.GetString("C63___400901___Name", resourceCulture);
            }
        }
        
        internal static string C63___400902___MainGroup {
            get {
                return ResourceManager.GetString("C63___400902___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400902___Name {
            get {
                return ResourceManager.GetString("C63___400902___Name", resourceCulture);
            }
        }
        
        internal static string C63___400903___MainGroup {
            get {
                return ResourceManager.GetString("C63___400903___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400903___Name {
            get {
                return ResourceManager.GetString("C63___400903___Name", resourceCulture);
            }
        }
        
        internal static string C63___400904___MainGroup {
            get {
                return ResourceManager.GetString("C63___400904___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400904___Name {
            get {
                return ResourceManager.GetString("C63___400904___Name", resourceCulture);
            }
        }
        
        internal static string C63___400909___MainGroup {
            get {
                return ResourceManager.GetString("C63___400909___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400909___Name {
            get {
                return ResourceManager.GetString("C63___400909___Name", resourceCulture);
            }
        }
        
        internal static string C63___400910___MainGroup {
            get {
                return ResourceManager.GetString("C63___400910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400910___Name {
            get {
                return ResourceManager.GetString("C63___400910___Name", resourceCulture);
            }
        }
        
        internal static string C63___400911___MainGroup {
            get {
                return ResourceManager.GetString("C63___400911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400911___Name {
            get {
                return ResourceManager.GetString("C63___400911___Name", resourceCulture);
            }
        }
        
        internal static string C63___400912___MainGroup {
            get {
                return ResourceManager.GetString("C63___400912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400912___Name {
            get {
                return ResourceManager.GetString("C63___400912___Name", resourceCulture);
            }
        }
        
        internal static string C63___400913___MainGroup {
            get {
                return ResourceManager.GetString("C63___400913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400913___Name {
            get {
                return ResourceManager.GetString("C63___400913___Name", resourceCulture);
            }
        }
        
        internal static string C63___400914___MainGroup {
            get {
                return ResourceManager.GetString("C63___400914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400914___Name {
            get {
                return ResourceManager.GetString("C63___400914___Name", resourceCulture);
            }
        }
        
        internal static string C63___400919___MainGroup {
            get {
                return ResourceManager.GetString("C63___400919___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400919___Name {
            get {
                return ResourceManager.GetString("C63___400919___Name", resourceCulture);
            }
        }
        
        internal static string C63___400950___MainGroup {
            get {
                return ResourceManager.GetString("C63___400950___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400950___Name {
            get {
                return ResourceManager.GetString("C63___400950___Name", resourceCulture);
            }
        }
        
        internal static string C63___400951___MainGroup {
            get {
                return ResourceManager.GetString("C63___400951___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400951___Name {
            get {
                return ResourceManager.GetString("C63___400951___Name", resourceCulture);
            }
        }
        
        internal static string C63___400952___MainGroup {
            get {
                return ResourceManager.GetString("C63___400952___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400952___Name {
            get {
                return ResourceManager.GetString("C63___400952___Name", resourceCulture);
            }
        }
        
        internal static string C63___400953___MainGroup {
            get {
                return ResourceManager.GetString("C63___400953___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___400953___Name {
            get {
                return ResourceManager.GetString("C63___400953___Name", resourceCulture);
            }
        }
        
        internal static string C63___401000___MainGroup {
            get {
                return ResourceManager.GetString("C63___401000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401000___Name {
            get {
                return ResourceManager.GetString("C63___401000___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001_____0___Name {
            get {
                return ResourceManager.GetString("C63___401001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001_____127___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001_____127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001_____127___Name {
            get {
                return ResourceManager.GetString("C63___401001_____127___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001_____255___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001_____255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001_____255___Name {
            get {
                return ResourceManager.GetString("C63___401001_____255___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001_____4___Name {
            get {
                return ResourceManager.GetString("C63___401001_____4___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001_____5___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001_____5___Name {
            get {
                return ResourceManager.GetString("C63___401001_____5___Name", resourceCulture);
            }
        }
        
        internal static string C63___401001___MainGroup {
            get {
                return ResourceManager.GetString("C63___401001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401001___Name {
            get {
                return ResourceManager.GetString("C63___401001___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____0___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401002____0___Name {
            get {
                return ResourceManager.GetString("C63___401002____0___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____1___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401002____1___Name {
            get {
                return ResourceManager.GetString("C63___401002____1___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____2___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401002____2___Name {
            get {
                return ResourceManager.GetString("C63___401002____2___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____3___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401002____3___Name {
            get {
                return ResourceManager.GetString("C63___401002____3___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____4___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C63___401002____4___Name {
            get {
                return ResourceManager.GetString("C63___401002____4___Name", resourceCulture);
            }
        }
        
        internal static string C63___401002____5___MainGroup {
            get {
                return ResourceManager.GetString("C63___401002____5___MainGroup", resourceCulture);
            }
        }
    }
}
