namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C35___380074___Name {
            get {
                return ResourceManager.GetString("C35___380074___Name", resourceCulture);
            }
        }
        
        internal static string C35___380074___SubGroup {
            get {
                return ResourceManager.GetString("C35___380074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380075___MainGroup {
            get {
                return ResourceManager.GetString("C35___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380075___Name {
            get {
                return ResourceManager.GetString("C35___380075___Name", resourceCulture);
            }
        }
        
        internal static string C35___380075___SubGroup {
            get {
                return ResourceManager.GetString("C35___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380076___MainGroup {
            get {
                return ResourceManager.GetString("C35___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380076___Name {
            get {
                return ResourceManager.GetString("C35___380076___Name", resourceCulture);
            }
        }
        
        internal static string C35___380076___SubGroup {
            get {
                return ResourceManager.GetString("C35___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380077___MainGroup {
            get {
                return ResourceManager.GetString("C35___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380077___Name {
            get {
                return ResourceManager.GetString("C35___380077___Name", resourceCulture);
            }
        }
        
        internal static string C35___380077___SubGroup {
            get {
                return ResourceManager.GetString("C35___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380078___MainGroup {
            get {
                return ResourceManager.GetString("C35___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380078___Name {
            get {
                return ResourceManager.GetString("C35___380078___Name", resourceCulture);
            }
        }
        
        internal static string C35___380078___SubGroup {
            get {
                return ResourceManager.GetString("C35___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380079___MainGroup {
            get {
                return ResourceManager.GetString("C35___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380079___Name {
            get {
                return ResourceManager.GetString("C35___380079___Name", resourceCulture);
            }
        }
        
        internal static string C35___380079___SubGroup {
            get {
                return ResourceManager.GetString("C35___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380080___MainGroup {
            get {
                return ResourceManager.GetString("C35___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380080___Name {
            get {
                return ResourceManager.GetString("C35___380080___Name", resourceCulture);
            }
        }
        
        internal static string C35___380080___SubGroup {
            get {
                return ResourceManager.GetString("C35___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380081___MainGroup {
            get {
                return ResourceManager.GetString("C35___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380081___Name {
            get {
                return ResourceManager.GetString("C35___380081___Name", resourceCulture);
            }
        }
        
        internal static string C35___380081___SubGroup {
            get {
                return ResourceManager.GetString("C35___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380082___MainGroup {
            get {
                return ResourceManager.GetString("C35___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380082___Name {
            get {
                return ResourceManager.GetString("C35___380082___Name", resourceCulture);
            }
        }
        
        internal static string C35___380082___SubGroup {
            get {
                return ResourceManager.GetString("C35___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380083___MainGroup {
            get {
                return ResourceManager.GetString("C35___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380083___Name {
            get {
                return ResourceManager.GetString("C35___380083___Name", resourceCulture);
            }
        }
        
        internal static string C35___380083___SubGroup {
            get {
                return ResourceManager.GetString("C35___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C35___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380084______1___Name {
            get {
                return ResourceManager.GetString("C35___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C35___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380084___MainGroup {
            get {
                return ResourceManager.GetString("C35___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380084___Name {
            get {
                return ResourceManager.GetString("C35___380084___Name", resourceCulture);
            }
        }
        
        internal static string C35___380084___SubGroup {
            get {
                return ResourceManager.GetString("C35___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C35___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380085______1___Name {
            get {
                return ResourceManager.GetString("C35___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C35___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380085___MainGroup {
            get {
                return ResourceManager.GetString("C35___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380085___Name {
            get {
                return ResourceManager.GetString("C35___380085___Name", resourceCulture);
            }
        }
        
        internal static string C35___380085___SubGroup {
            get {
                return ResourceManager.GetString("C35___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C35___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380086______1___Name {
            get {
                return ResourceManager.GetString("C35___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C35___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380086___MainGroup {
            get {
                return ResourceManager.GetString("C35___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380086___Name {
            get {
                return ResourceManager.GetString("C35___380086___Name", resourceCulture);
            }
        }
        
        internal static string C35___380086___SubGroup {
            get {
                return ResourceManager.GetString("C35___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C35___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380087______1___Name {
            get {
                return ResourceManager.GetString("C35___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C35___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380087___MainGroup {
            get {
                return ResourceManager.GetString("C35___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380087___Name {
            get {
                return ResourceManager.GetString("C35___380087___Name", resourceCulture);
            }
        }
        
        internal static string C35___380087___SubGroup {
            get {
                return ResourceManager.GetString("C35___380087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380088___MainGroup {
            get {
                return ResourceManager.GetString("C35___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380088___Name {
            get {
                return ResourceManager.GetString("C35___380088___Name", resourceCulture);
            }
        }
        
        internal static string C35___380088___SubGroup {
            get {
                return ResourceManager.GetString("C35___380088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380089___MainGroup {
            get {
                return ResourceManager.GetString("C35___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380089___Name {
            get {
                return ResourceManager.GetString("C35___380089___Name", resourceCulture);
            }
        }
        
        internal static string C35___380089___SubGroup {
            get {
                return ResourceManager.GetString("C35___380089___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380090___MainGroup {
            get {
                return ResourceManager.GetString("C35___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380090___Name {
            get {
                return ResourceManager.GetString("C35___380090___Name", resourceCulture);
            }
        }
        
        internal static string C35___380090___SubGroup {
            get {
                return ResourceManager.GetString("C35___380090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380091___MainGroup {
            get {
                return ResourceManager.GetString("C35___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380091___Name {
            get {
                return ResourceManager.GetString("C35___380091___Name", resourceCulture);
            }
        }
        
        internal static string C35___380091___SubGroup {
            get {
                return ResourceManager.GetString("C35___380091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380092___MainGroup {
            get {
                return ResourceManager.GetString("C35___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380092___Name {
            get {
                return ResourceManager.GetString("C35___380092___Name", resourceCulture);
            }
        }
        
        internal static string C35___380092___SubGroup {
            get {
                return ResourceManager.GetString("C35___380092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___380093___MainGroup {
            get {
                return ResourceManager.GetString("C35___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___380093___Name {
            get {
                return ResourceManager.GetString("C35___380093___Name", resourceCulture);
            }
        }
        
        internal static string C35___380093___SubGroup {
            get {
                return ResourceManager.GetString("C35___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___394001___MainGroup {
            get {
                return ResourceManager.GetString("C35___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___394001___Name {
            get {
                return ResourceManager.GetString("C35___394001___Name", resourceCulture);
            }
        }
        
        internal static string C35___394001___SubGroup {
            get {
                return ResourceManager.GetString("C35___394001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___394002___MainGroup {
            get {
                return ResourceManager.GetString("C35___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___394002___Name {
            get {
                return ResourceManager.GetString("C35___394002___Name", resourceCulture);
            }
        }
        
        internal static string C35___394002___SubGroup {
            get {
                return ResourceManager.GetString("C35___394002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___394003___MainGroup {
            get {
                return ResourceManager.GetString("C35___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___394003___Name {
            get {
                return ResourceManager.GetString("C35___394003___Name", resourceCulture);
            }
        }
        
        internal static string C35___394003___SubGroup {
            get {
                return ResourceManager.GetString("C35___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___400000___MainGroup {
            get {
                return ResourceManager.GetString("C35___400000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400000___Name {
            get {
                return ResourceManager.GetString("C35___400000___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001_____0___Name {
            get {
                return ResourceManager.GetString("C35___400001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001_____127___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001_____127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001_____127___Name {
            get {
                return ResourceManager.GetString("C35___400001_____127___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001_____255___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001_____255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001_____255___Name {
            get {
                return ResourceManager.GetString("C35___400001_____255___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001_____4___Name {
            get {
                return ResourceManager.GetString("C35___400001_____4___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001_____5___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001_____5___Name {
            get {
                return ResourceManager.GetString("C35___400001_____5___Name", resourceCulture);
            }
        }
        
        internal static string C35___400001___MainGroup {
            get {
                return ResourceManager.GetString("C35___400001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400001___Name {
            get {
                return ResourceManager.GetString("C35___400001___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____0___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____0___Name {
            get {
                return ResourceManager.GetString("C35___400002____0___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____1___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____1___Name {
            get {
                return ResourceManager.GetString("C35___400002____1___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____2___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____2___Name {
            get {
                return ResourceManager.GetString("C35___400002____2___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____3___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____3___Name {
            get {
                return ResourceManager.GetString("C35___400002____3___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____4___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____4___Name {
            get {
                return ResourceManager.GetString("C35___400002____4___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____5___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____5___Name {
            get {
                return ResourceManager.GetString("C35___400002____5___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002____7___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002____7___Name {
            get {
                return ResourceManager.GetString("C35___400002____7___Name", resourceCulture);
            }
        }
        
        internal static string C35___400002___MainGroup {
            get {
                return ResourceManager.GetString("C35___400002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400002___Name {
            get {
                return ResourceManager.GetString("C35___400002___Name", resourceCulture);
            }
        }
        
        internal static string C35___400019___MainGroup {
            get {
                return ResourceManager.GetString("C35___400019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400019___Name {
            get {
                return ResourceManager.GetString("C35___400019___Name", resourceCulture);
            }
        }
        
        internal static string C35___400020___MainGroup {
            get {
                return ResourceManager.GetString("C35___400020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400020___Name {
            get {
                return ResourceManager.GetString("C35___400020___Name", resourceCulture);
            }
        }
        
        internal static string C35___400021___MainGroup {
            get {
                return ResourceManager.GetString("C35___400021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400021___Name {
            get {
                return ResourceManager.GetString("C35___400021___Name", resourceCulture);
            }
        }
        
        internal static string C35___400022___MainGroup {
            get {
                return ResourceManager.GetString("C35___400022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400022___Name {
            get {
                return ResourceManager.GetString("C35___400022___Name", resourceCulture);
            }
        }
        
        internal static string C35___400023___MainGroup {
            get {
                return ResourceManager.GetString("C35___400023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400023___Name {
            get {
                return ResourceManager.GetString("C35___400023___Name", resourceCulture);
            }
        }
        
        internal static string C35___400030___MainGroup {
            get {
                return ResourceManager.GetString("C35___400030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400030___Name {
            get {
                return ResourceManager.GetString("C35___400030___Name", resourceCulture);
            }
        }
        
        internal static string C35___400100___MainGroup {
            get {
                return ResourceManager.GetString("C35___400100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400100___Name {
            get {
                return ResourceManager.GetString("C35___400100___Name", resourceCulture);
            }
        }
        
        internal static string C35___400400___MainGroup {
            get {
                return ResourceManager.GetString("C35___400400___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400400___Name {
            get {
                return ResourceManager.GetString("C35___400400___Name", resourceCulture);
            }
        }
        
        internal static string C35___400900___MainGroup {
            get {
                return ResourceManager.GetString("C35___400900___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400900___Name {
            get {
                return ResourceManager.GetString("C35___400900___Name", resourceCulture);
            }
        }
        
        internal static string C35___400901___MainGroup {
            get {
                return ResourceManager.GetString("C35___400901___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400901___Name {
            get {
                return ResourceManager.GetString("C35___400901___Name", resourceCulture);
            }
        }
        
        internal static string C35___400902___MainGroup {
            get {
                return ResourceManager.GetString("C35___400902___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400902___Name {
            get {
                return ResourceManager.GetString("C35___400902___Name", resourceCulture);
            }
        }
        
        internal static string C35___400903___MainGroup {
            get {
                return ResourceManager.GetString("C35___400903___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400903___Name {
            get {
                return ResourceManager.GetString("C35___400903___Name", resourceCulture);
            }
        }
        
        internal static string C35___400904___MainGroup {
            get {
                return ResourceManager.GetString("C35___400904___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400904___Name {
            get {
                return ResourceManager.GetString("C35___400904___Name", resourceCulture);
            }
        }
        
        internal static string C35___400909___MainGroup {
            get {
                return ResourceManager.GetString("C35___400909___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400909___Name {
            get {
                return ResourceManager.GetString("C35___400909___Name", resourceCulture);
            }
        }
        
        internal static string C35___400910___MainGroup {
            get {
                return ResourceManager.GetString("C35___400910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400910___Name {
            get {
                return ResourceManager.GetString("C35___400910___Name", resourceCulture);
            }
        }
        
        internal static string C35___400911___MainGroup {
            get {
                return ResourceManager.GetString("C35___400911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400911___Name {
            get {
                return ResourceManager.GetString("C35___400911___Name", resourceCulture);
            }
        }
        
        internal static string C35___400912___MainGroup {
            get {
                return ResourceManager.GetString("C35___400912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400912___Name {
            get {
                return ResourceManager.GetString("C35___400912___Name", resourceCulture);
            }
        }
        
        internal static string C35___400913___MainGroup {
            get {
                return ResourceManager.GetString("C35___400913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400913___Name {
            get {
                return ResourceManager.GetString("C35___400913___Name", resourceCulture);
            }
        }
        
        internal static string C35___400914___MainGroup {
            get {
                return ResourceManager.GetString("C35___400914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400914___Name {
            get {
                return ResourceManager.GetString("C35___400914___Name", resourceCulture);
            }
        }
        
        internal static string C35___400919___MainGroup {
            get {
                return ResourceManager.GetString("C35___400919___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400919___Name {
            get {
                return ResourceManager.GetString("C35___400919___Name", resourceCulture);
            }
        }
        
        internal static string C35___400950___MainGroup {
            get {
                return ResourceManager.GetString("C35___400950___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400950___Name {
            get {
                return ResourceManager.GetString("C35___400950___Name", resourceCulture);
            }
        }
        
        internal static string C35___400951___MainGroup {
            get {
                return ResourceManager.GetString("C35___400951___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400951___Name {
            get {
                return ResourceManager.GetString("C35___400951___Name", resourceCulture);
            }
        }
        
        internal static string C35___400952___MainGroup {
            get {
                return ResourceManager.GetString("C35___400952___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400952___Name {
            get {
                return ResourceManager.GetString("C35___400952___Name", resourceCulture);
            }
        }
        
        internal static string C35___400953___MainGroup {
            get {
                return ResourceManager.GetString("C35___400953___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___400953___Name {
            get {
                return ResourceManager.GetString("C35___400953___Name", resourceCulture);
            }
        }
        
        internal static string C35___600000___MainGroup {
            get {
                return ResourceManager.GetString("C35___600000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600000___Name {
            get {
                return ResourceManager.GetString("C35___600000___Name", resourceCulture);
            }
        }
        
        internal static string C35___600000___SubGroup {
            get {
                return ResourceManager.GetString("C35___600000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600001___MainGroup {
            get {
                return ResourceManager.GetString("C35___600001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600001___Name {
            get {
                return ResourceManager.GetString("C35___600001___Name", resourceCulture);
            }
        }
        
        internal static string C35___600001___SubGroup {
            get {
                return ResourceManager.GetString("C35___600001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600002___MainGroup {
            get {
                return ResourceManager.GetString("C35___600002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600002___Name {
            get {
                return ResourceManager.GetString("C35___600002___Name", resourceCulture);
            }
        }
        
        internal static string C35___600002___SubGroup {
            get {
                return ResourceManager.GetString("C35___600002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600003___MainGroup {
            get {
                return ResourceManager.GetString("C35___600003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600003___Name {
            get {
                return ResourceManager.GetString("C35___600003___Name", resourceCulture);
            }
        }
        
        internal static string C35___600003___SubGroup {
            get {
                return ResourceManager.GetString("C35___600003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600010___MainGroup {
            get {
                return ResourceManager.GetString("C35___600010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600010___Name {
            get {
                return ResourceManager.GetString("C35___600010___Name", resourceCulture);
            }
        }
        
        internal static string C35___600010___SubGroup {
            get {
                return ResourceManager.GetString("C35___600010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600011___MainGroup {
            get {
                return ResourceManager.GetString("C35___600011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600011___Name {
            get {
                return ResourceManager.GetString("C35___600011___Name", resourceCulture);
            }
        }
        
        internal static string C35___600011___SubGroup {
            get {
                return ResourceManager.GetString("C35___600011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600012___MainGroup {
            get {
                return ResourceManager.GetString("C35___600012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600012___Name {
            get {
                return ResourceManager.GetString("C35___600012___Name", resourceCulture);
            }
        }
        
        internal static string C35___600012___SubGroup {
            get {
                return ResourceManager.GetString("C35___600012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600013___MainGroup {
            get {
                return ResourceManager.GetString("C35___600013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600013___Name {
            get {
                return ResourceManager.GetString("C35___600013___Name", resourceCulture);
            }
        }
        
        internal static string C35___600013___SubGroup {
            get {
                return ResourceManager.GetString("C35___600013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600014___MainGroup {
            get {
                return ResourceManager.GetString("C35___600014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600014___Name {
            get {
                return ResourceManager.GetString("C35___600014___Name", resourceCulture);
            }
        }
        
        internal static string C35___600014___SubGroup {
            get {
                return ResourceManager.GetString("C35___600014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600015___MainGroup {
            get {
                return ResourceManager.GetString("C35___600015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600015___Name {
            get {
                return ResourceManager.GetString("C35___600015___Name", resourceCulture);
            }
        }
        
        internal static string C35___600015___SubGroup {
            get {
                return ResourceManager.GetString("C35___600015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600016___MainGroup {
            get {
                return ResourceManager.GetString("C35___600016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600016___Name {
            get {
                return ResourceManager.GetString("C35___600016___Name", resourceCulture);
            }
        }
        
        internal static string C35___600016___SubGroup {
            get {
                return ResourceManager.GetString("C35___600016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600017___MainGroup {
            get {
                return ResourceManager.GetString("C35___600017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600017___Name {
            get {
                return ResourceManager.GetString("C35___600017___Name", resourceCulture);
            }
        }
        
        internal static string C35___600017___SubGroup {
            get {
                return ResourceManager.GetString("C35___600017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600030___MainGroup {
            get {
                return ResourceManager.GetString("C35___600030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600030___Name {
            get {
                return ResourceManager.GetString("C35___600030___Name", resourceCulture);
            }
        }
        
        internal static string C35___600030___SubGroup {
            get {
                return ResourceManager.GetString("C35___600030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600031___MainGroup {
            get {
                return ResourceManager.GetString("C35___600031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600031___Name {
            get {
                return ResourceManager.GetString("C35___600031___Name", resourceCulture);
            }
        }
        
        internal static string C35___600031___SubGroup {
            get {
                return ResourceManager.GetString("C35___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600032___MainGroup {
            get {
                return ResourceManager.GetString("C35___600032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600032___Name {
            get {
                return ResourceManager.GetString("C35___600032___Name", resourceCulture);
            }
        }
        
        internal static string C35___600032___SubGroup {
            get {
                return ResourceManager.GetString("C35___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600033___MainGroup {
            get {
                return ResourceManager.GetString("C35___600033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600033___Name {
            get {
                return ResourceManager.GetString("C35___600033___Name", resourceCulture);
            }
        }
        
        internal static string C35___600033___SubGroup {
            get {
                return ResourceManager.GetString("C35___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600034___MainGroup {
            get {
                return ResourceManager.GetString("C35___600034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600034___Name {
            get {
                return ResourceManager.GetString("C35___600034___Name", resourceCulture);
            }
        }
        
        internal static string C35___600034___SubGroup {
            get {
                return ResourceManager.GetString("C35___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600035___MainGroup {
            get {
                return ResourceManager.GetString("C35___600035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600035___Name {
            get {
                return ResourceManager.GetString("C35___600035___Name", resourceCulture);
            }
        }
        
        internal static string C35___600035___SubGroup {
            get {
                return ResourceManager.GetString("C35___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600036___MainGroup {
            get {
                return ResourceManager.GetString("C35___600036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600036___Name {
            get {
                return ResourceManager.GetString("C35___600036___Name", resourceCulture);
            }
        }
        
        internal static string C35___600036___SubGroup {
            get {
                return ResourceManager.GetString("C35___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600037___MainGroup {
            get {
                return ResourceManager.GetString("C35___600037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600037___Name {
            get {
                return ResourceManager.GetString("C35___600037___Name", resourceCulture);
            }
        }
        
        internal static string C35___600037___SubGroup {
            get {
                return ResourceManager.GetString("C35___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___600050___MainGroup {
            get {
                return ResourceManager.GetString("C35___600050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___600050___Name {
            get {
                return ResourceManager.GetString("C35___600050___Name", resourceCulture);
            }
        }
        
        internal static string C35___600050___SubGroup {
            get {
                return ResourceManager.GetString("C35___600050___SubGroup", resourceCulture);
            }
        }
    }
}
