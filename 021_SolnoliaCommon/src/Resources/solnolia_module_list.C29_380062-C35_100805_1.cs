namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C29___380062___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380062___Name", resourceCulture);
            }
        }
        
        internal static string C29___380062___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380062___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380063___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380063___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380063___Name", resourceCulture);
            }
        }
        
        internal static string C29___380063___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380064___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380064___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380064___Name", resourceCulture);
            }
        }
        
        internal static string C29___380064___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380065___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380065___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380065___Name", resourceCulture);
            }
        }
        
        internal static string C29___380065___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380066___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380066___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380066___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380066___Name", resourceCulture);
            }
        }
        
        internal static string C29___380066___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380066___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380067___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380067___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380067___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380067___Name", resourceCulture);
            }
        }
        
        internal static string C29___380067___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380067___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380068___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380068___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380068___Name", resourceCulture);
            }
        }
        
        internal static string C29___380068___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380069___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380069___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380069___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380069___Name", resourceCulture);
            }
        }
        
        internal static string C29___380069___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380069___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380070___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380070___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380070___Name", resourceCulture);
            }
        }
        
        internal static string C29___380070___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380071___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380071___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380071___Name", resourceCulture);
            }
        }
        
        internal static string C29___380071___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380072___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380072___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380072___Name", resourceCulture);
            }
        }
        
        internal static string C29___380072___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380073___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380073___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380073___Name", resourceCulture);
            }
        }
        
        internal static string C29___380073___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380074___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380074___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380074___Name", resourceCulture);
            }
        }
        
        internal static string C29___380074___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380075___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380075___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380075___Name", resourceCulture);
            }
        }
        
        internal static string C29___380075___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380076___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380076___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380076___Name", resourceCulture);
            }
        }
        
        internal static string C29___380076___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380077___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380077___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380077___Name", resourceCulture);
            }
        }
        
        internal static string C29___380077___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380078___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380078___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380078___Name", resourceCulture);
            }
        }
        
        internal static string C29___380078___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380079___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380079___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380079___Name", resourceCulture);
            }
        }
        
        internal static string C29___380079___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380080___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380080___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380080___Name", resourceCulture);
            }
        }
        
        internal static string C29___380080___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380081___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380081___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380081___Name", resourceCulture);
            }
        }
        
        internal static string C29___380081___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380082___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380082___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380082___Name", resourceCulture);
            }
        }
        
        internal static string C29___380082___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380083___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380083___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380083___Name", resourceCulture);
            }
        }
        
        internal static string C29___380083___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380084______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380084______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___380084______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380084___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380084___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084___Name", resourceCulture);
            }
        }
        
        internal static string C29___380084___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380085______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380085______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___380085______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380085___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380085___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085___Name", resourceCulture);
            }
        }
        
        internal static string C29___380085___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380086______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380086______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___380086______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380086___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380086___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086___Name", resourceCulture);
            }
        }
        
        internal static string C29___380086___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380087______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380087______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___380087______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380087___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380087___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087___Name", resourceCulture);
            }
        }
        
        internal static string C29___380087___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380088___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380088___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380088___Name", resourceCulture);
            }
        }
        
        internal static string C29___380088___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380089___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380089___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380089___Name", resourceCulture);
            }
        }
        
        internal static string C29___380089___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380089___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380090___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380090___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380090___Name", resourceCulture);
            }
        }
        
        internal static string C29___380090___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380091___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380091___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380091___Name", resourceCulture);
            }
        }
        
        internal static string C29___380091___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380092___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380092___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380092___Name", resourceCulture);
            }
        }
        
        internal static string C29___380092___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___380093___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___380093___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380093___Name", resourceCulture);
            }
        }
        
        internal static string C29___380093___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___394001___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___394001___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394001___Name", resourceCulture);
            }
        }
        
        internal static string C29___394001___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___394002___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___394002___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394002___Name", resourceCulture);
            }
        }
        
        internal static string C29___394002___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___394003___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___394003___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394003___Name", resourceCulture);
            }
        }
        
        internal static string C29___394003___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C29___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100000000____15___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100000000____15___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C35___100000000___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100000000___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002000___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002000___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002008____16___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002008____16___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002008____3___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002008____3___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002008___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002008___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002011___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002011___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002013___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002013___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002015___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002015___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002016___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002016___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002023______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002023______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002023___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002023___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002034___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002034___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002111___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002111___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C35___100002764___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100002764___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C35___100500___Description {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100500___Description", resourceCulture);
            }
        }
        
        internal static string C35___100500___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100500___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100500___Name", resourceCulture);
            }
        }
        
        internal static string C35___100500___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100501___Description {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100501___Description", resourceCulture);
            }
        }
        
        internal static string C35___100501___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100501___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100501___Name", resourceCulture);
            }
        }
        
        internal static string C35___100501___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100600___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100600___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100600___Name", resourceCulture);
            }
        }
        
        internal static string C35___100600___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100601___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100601___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100601___Name", resourceCulture);
            }
        }
        
        internal static string C35___100601___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100602___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100602___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100602___Name", resourceCulture);
            }
        }
        
        internal static string C35___100602___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100613___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100613___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100613___Name", resourceCulture);
            }
        }
        
        internal static string C35___100613___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100614___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100614___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100614___Name", resourceCulture);
            }
        }
        
        internal static string C35___100614___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100700___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100700___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100700___Name", resourceCulture);
            }
        }
        
        internal static string C35___100700___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100701___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100701___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100701___Name", resourceCulture);
            }
        }
        
        internal static string C35___100701___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100708___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100708___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100708___Name", resourceCulture);
            }
        }
        
        internal static string C35___100708___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100709___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100709___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100709___Name", resourceCulture);
            }
        }
        
        internal static string C35___100709___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100710___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100710___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100710___Name", resourceCulture);
            }
        }
        
        internal static string C35___100710___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100711___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100711___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100711___Name", resourceCulture);
            }
        }
        
        internal static string C35___100711___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100712___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100712___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100712___Name", resourceCulture);
            }
        }
        
        internal static string C35___100712___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100800___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100800___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100800___Name", resourceCulture);
            }
        }
        
        internal static string C35___100800___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100801______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100801______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___100801______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100801___Description {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801___Description", resourceCulture);
            }
        }
        
        internal static string C35___100801___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100801___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801___Name", resourceCulture);
            }
        }
        
        internal static string C35___100801___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100802______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100802______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___100802______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100802___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100802___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802___Name", resourceCulture);
            }
        }
        
        internal static string C35___100802___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100803______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100803______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___100803______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100803___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100803___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803___Name", resourceCulture);
            }
        }
        
        internal static string C35___100803___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100803___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100804______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100804______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804______1___Name", resourceCulture);
            }
        }
        
        internal static string C35___100804______1___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100804___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100804___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804___Name", resourceCulture);
            }
        }
        
        internal static string C35___100804___SubGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___100805______1___MainGroup {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100805______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___100805______1___Name {
            get {
                return global::Solnolia.Common.Resources.solnolia_module_list.ResourceManager.GetString("C35___100805______1___Name", resourceCulture);
            }
        }
    }
}
