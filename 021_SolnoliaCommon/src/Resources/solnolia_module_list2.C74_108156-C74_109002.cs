#pragma warning disable 1591

namespace Solnolia.Common.Resources {
    
    
    internal partial class solnolia_module_list2 {
        
        internal static string C74___108156___SubGroup {
            get {
                return ResourceManager.GetString("C74___108156___SubGroup", resourceCulture);
            }
        }

        internal static string C74___108157___MainGroup {
            get {
                return ResourceManager.GetString("C74___108157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108157___Name {
            get {
                return ResourceManager.GetString("C74___108157___Name", resourceCulture);
            }
        }
        
        internal static string C74___108157___SubGroup {
            get {
                return ResourceManager.GetString("C74___108157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108158___MainGroup {
            get {
                return ResourceManager.GetString("C74___108158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108158___Name {
            get {
                return ResourceManager.GetString("C74___108158___Name", resourceCulture);
            }
        }
        
        internal static string C74___108158___SubGroup {
            get {
                return ResourceManager.GetString("C74___108158___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108159___MainGroup {
            get {
                return ResourceManager.GetString("C74___108159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108159___Name {
            get {
                return ResourceManager.GetString("C74___108159___Name", resourceCulture);
            }
        }
        
        internal static string C74___108159___SubGroup {
            get {
                return ResourceManager.GetString("C74___108159___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108160___MainGroup {
            get {
                return ResourceManager.GetString("C74___108160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108160___Name {
            get {
                return ResourceManager.GetString("C74___108160___Name", resourceCulture);
            }
        }
        
        internal static string C74___108160___SubGroup {
            get {
                return ResourceManager.GetString("C74___108160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108161___MainGroup {
            get {
                return ResourceManager.GetString("C74___108161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108161___Name {
            get {
                return ResourceManager.GetString("C74___108161___Name", resourceCulture);
            }
        }
        
        internal static string C74___108161___SubGroup {
            get {
                return ResourceManager.GetString("C74___108161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108162___MainGroup {
            get {
                return ResourceManager.GetString("C74___108162___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108162___Name {
            get {
                return ResourceManager.GetString("C74___108162___Name", resourceCulture);
            }
        }
        
        internal static string C74___108162___SubGroup {
            get {
                return ResourceManager.GetString("C74___108162___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108163___MainGroup {
            get {
                return ResourceManager.GetString("C74___108163___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108163___Name {
            get {
                return ResourceManager.GetString("C74___108163___Name", resourceCulture);
            }
        }
        
        internal static string C74___108163___SubGroup {
            get {
                return ResourceManager.GetString("C74___108163___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108164___MainGroup {
            get {
                return ResourceManager.GetString("C74___108164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108164___Name {
            get {
                return ResourceManager.GetString("C74___108164___Name", resourceCulture);
            }
        }
        
        internal static string C74___108164___SubGroup {
            get {
                return ResourceManager.GetString("C74___108164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108165___MainGroup {
            get {
                return ResourceManager.GetString("C74___108165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108165___Name {
            get {
                return ResourceManager.GetString("C74___108165___Name", resourceCulture);
            }
        }
        
        internal static string C74___108165___SubGroup {
            get {
                return ResourceManager.GetString("C74___108165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108166___MainGroup {
            get {
                return ResourceManager.GetString("C74___108166___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108166___Name {
            get {
                return ResourceManager.GetString("C74___108166___Name", resourceCulture);
            }
        }
        
        internal static string C74___108166___SubGroup {
            get {
                return ResourceManager.GetString("C74___108166___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108167___MainGroup {
            get {
                return ResourceManager.GetString("C74___108167___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108167___Name {
            get {
                return ResourceManager.GetString("C74___108167___Name", resourceCulture);
            }
        }
        
        internal static string C74___108167___SubGroup {
            get {
                return ResourceManager.GetString("C74___108167___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108168___MainGroup {
            get {
                return ResourceManager.GetString("C74___108168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108168___Name {
            get {
                return ResourceManager.GetString("C74___108168___Name", resourceCulture);
            }
        }
        
        internal static string C74___108168___SubGroup {
            get {
                return ResourceManager.GetString("C74___108168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108169___MainGroup {
            get {
                return ResourceManager.GetString("C74___108169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108169___Name {
            get {
                return ResourceManager.GetString("C74___108169___Name", resourceCulture);
            }
        }
        
        internal static string C74___108169___SubGroup {
            get {
                return ResourceManager.GetString("C74___108169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108170___MainGroup {
            get {
                return ResourceManager.GetString("C74___108170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108170___Name {
            get {
                return ResourceManager.GetString("C74___108170___Name", resourceCulture);
            }
        }
        
        internal static string C74___108170___SubGroup {
            get {
                return ResourceManager.GetString("C74___108170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108171___MainGroup {
            get {
                return ResourceManager.GetString("C74___108171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108171___Name {
            get {
                return ResourceManager.GetString("C74___108171___Name", resourceCulture);
            }
        }
        
        internal static string C74___108171___SubGroup {
            get {
                return ResourceManager.GetString("C74___108171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108172___MainGroup {
            get {
                return ResourceManager.GetString("C74___108172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108172___Name {
            get {
                return ResourceManager.GetString("C74___108172___Name", resourceCulture);
            }
        }
        
        internal static string C74___108172___SubGroup {
            get {
                return ResourceManager.GetString("C74___108172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108173___MainGroup {
            get {
                return ResourceManager.GetString("C74___108173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108173___Name {
            get {
                return ResourceManager.GetString("C74___108173___Name", resourceCulture);
            }
        }
        
        internal static string C74___108173___SubGroup {
            get {
                return ResourceManager.GetString("C74___108173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108174___MainGroup {
            get {
                return ResourceManager.GetString("C74___108174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108174___Name {
            get {
                return ResourceManager.GetString("C74___108174___Name", resourceCulture);
            }
        }
        
        internal static string C74___108174___SubGroup {
            get {
                return ResourceManager.GetString("C74___108174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108175___MainGroup {
            get {
                return ResourceManager.GetString("C74___108175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108175___Name {
            get {
                return ResourceManager.GetString("C74___108175___Name", resourceCulture);
            }
        }
        
        internal static string C74___108175___SubGroup {
            get {
                return ResourceManager.GetString("C74___108175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108176___MainGroup {
            get {
                return ResourceManager.GetString("C74___108176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108176___Name {
            get {
                return ResourceManager.GetString("C74___108176___Name", resourceCulture);
            }
        }
        
        internal static string C74___108176___SubGroup {
            get {
                return ResourceManager.GetString("C74___108176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108177___MainGroup {
            get {
                return ResourceManager.GetString("C74___108177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108177___Name {
            get {
                return ResourceManager.GetString("C74___108177___Name", resourceCulture);
            }
        }
        
        internal static string C74___108177___SubGroup {
            get {
                return ResourceManager.GetString("C74___108177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108178___MainGroup {
            get {
                return ResourceManager.GetString("C74___108178___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108178___Name {
            get {
                return ResourceManager.GetString("C74___108178___Name", resourceCulture);
            }
        }
        
        internal static string C74___108178___SubGroup {
            get {
                return ResourceManager.GetString("C74___108178___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108179___MainGroup {
            get {
                return ResourceManager.GetString("C74___108179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108179___Name {
            get {
                return ResourceManager.GetString("C74___108179___Name", resourceCulture);
            }
        }
        
        internal static string C74___108179___SubGroup {
            get {
                return ResourceManager.GetString("C74___108179___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108180___MainGroup {
            get {
                return ResourceManager.GetString("C74___108180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108180___Name {
            get {
                return ResourceManager.GetString("C74___108180___Name", resourceCulture);
            }
        }
        
        internal static string C74___108180___SubGroup {
            get {
                return ResourceManager.GetString("C74___108180___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108181___MainGroup {
            get {
                return ResourceManager.GetString("C74___108181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108181___Name {
            get {
                return ResourceManager.GetString("C74___108181___Name", resourceCulture);
            }
        }
        
        internal static string C74___108181___SubGroup {
            get {
                return ResourceManager.GetString("C74___108181___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108182___MainGroup {
            get {
                return ResourceManager.GetString("C74___108182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108182___Name {
            get {
                return ResourceManager.GetString("C74___108182___Name", resourceCulture);
            }
        }
        
        internal static string C74___108182___SubGroup {
            get {
                return ResourceManager.GetString("C74___108182___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108183___MainGroup {
            get {
                return ResourceManager.GetString("C74___108183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108183___Name {
            get {
                return ResourceManager.GetString("C74___108183___Name", resourceCulture);
            }
        }
        
        internal static string C74___108183___SubGroup {
            get {
                return ResourceManager.GetString("C74___108183___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108184___MainGroup {
            get {
                return ResourceManager.GetString("C74___108184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108184___Name {
            get {
                return ResourceManager.GetString("C74___108184___Name", resourceCulture);
            }
        }
        
        internal static string C74___108184___SubGroup {
            get {
                return ResourceManager.GetString("C74___108184___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108185___MainGroup {
            get {
                return ResourceManager.GetString("C74___108185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108185___Name {
            get {
                return ResourceManager.GetString("C74___108185___Name", resourceCulture);
            }
        }
        
        internal static string C74___108185___SubGroup {
            get {
                return ResourceManager.GetString("C74___108185___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108186___MainGroup {
            get {
                return ResourceManager.GetString("C74___108186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108186___Name {
            get {
                return ResourceManager.GetString("C74___108186___Name", resourceCulture);
            }
        }
        
        internal static string C74___108186___SubGroup {
            get {
                return ResourceManager.GetString("C74___108186___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108187___MainGroup {
            get {
                return ResourceManager.GetString("C74___108187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108187___Name {
            get {
                return ResourceManager.GetString("C74___108187___Name", resourceCulture);
            }
        }
        
        internal static string C74___108187___SubGroup {
            get {
                return ResourceManager.GetString("C74___108187___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108188___MainGroup {
            get {
                return ResourceManager.GetString("C74___108188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108188___Name {
            get {
                return ResourceManager.GetString("C74___108188___Name", resourceCulture);
            }
        }
        
        internal static string C74___108188___SubGroup {
            get {
                return ResourceManager.GetString("C74___108188___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108189___MainGroup {
            get {
                return ResourceManager.GetString("C74___108189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108189___Name {
            get {
                return ResourceManager.GetString("C74___108189___Name", resourceCulture);
            }
        }
        
        internal static string C74___108189___SubGroup {
            get {
                return ResourceManager.GetString("C74___108189___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108190___MainGroup {
            get {
                return ResourceManager.GetString("C74___108190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108190___Name {
            get {
                return ResourceManager.GetString("C74___108190___Name", resourceCulture);
            }
        }
        
        internal static string C74___108190___SubGroup {
            get {
                return ResourceManager.GetString("C74___108190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108191___MainGroup {
            get {
                return ResourceManager.GetString("C74___108191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108191___Name {
            get {
                return ResourceManager.GetString("C74___108191___Name", resourceCulture);
            }
        }
        
        internal static string C74___108191___SubGroup {
            get {
                return ResourceManager.GetString("C74___108191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108192___MainGroup {
            get {
                return ResourceManager.GetString("C74___108192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108192___Name {
            get {
                return ResourceManager.GetString("C74___108192___Name", resourceCulture);
            }
        }
        
        internal static string C74___108192___SubGroup {
            get {
                return ResourceManager.GetString("C74___108192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108193___MainGroup {
            get {
                return ResourceManager.GetString("C74___108193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108193___Name {
            get {
                return ResourceManager.GetString("C74___108193___Name", resourceCulture);
            }
        }
        
        internal static string C74___108193___SubGroup {
            get {
                return ResourceManager.GetString("C74___108193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108194___MainGroup {
            get {
                return ResourceManager.GetString("C74___108194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108194___Name {
            get {
                return ResourceManager.GetString("C74___108194___Name", resourceCulture);
            }
        }
        
        internal static string C74___108194___SubGroup {
            get {
                return ResourceManager.GetString("C74___108194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108195___MainGroup {
            get {
                return ResourceManager.GetString("C74___108195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108195___Name {
            get {
                return ResourceManager.GetString("C74___108195___Name", resourceCulture);
            }
        }
        
        internal static string C74___108195___SubGroup {
            get {
                return ResourceManager.GetString("C74___108195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108196___MainGroup {
            get {
                return ResourceManager.GetString("C74___108196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108196___Name {
            get {
                return ResourceManager.GetString("C74___108196___Name", resourceCulture);
            }
        }
        
        internal static string C74___108196___SubGroup {
            get {
                return ResourceManager.GetString("C74___108196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108197___MainGroup {
            get {
                return ResourceManager.GetString("C74___108197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108197___Name {
            get {
                return ResourceManager.GetString("C74___108197___Name", resourceCulture);
            }
        }
        
        internal static string C74___108197___SubGroup {
            get {
                return ResourceManager.GetString("C74___108197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108198___MainGroup {
            get {
                return ResourceManager.GetString("C74___108198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108198___Name {
            get {
                return ResourceManager.GetString("C74___108198___Name", resourceCulture);
            }
        }
        
        internal static string C74___108198___SubGroup {
            get {
                return ResourceManager.GetString("C74___108198___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108199___MainGroup {
            get {
                return ResourceManager.GetString("C74___108199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108199___Name {
            get {
                return ResourceManager.GetString("C74___108199___Name", resourceCulture);
            }
        }
        
        internal static string C74___108199___SubGroup {
            get {
                return ResourceManager.GetString("C74___108199___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108200___MainGroup {
            get {
                return ResourceManager.GetString("C74___108200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108200___Name {
            get {
                return ResourceManager.GetString("C74___108200___Name", resourceCulture);
            }
        }
        
        internal static string C74___108200___SubGroup {
            get {
                return ResourceManager.GetString("C74___108200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108201___MainGroup {
            get {
                return ResourceManager.GetString("C74___108201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108201___Name {
            get {
                return ResourceManager.GetString("C74___108201___Name", resourceCulture);
            }
        }
        
        internal static string C74___108201___SubGroup {
            get {
                return ResourceManager.GetString("C74___108201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108202___MainGroup {
            get {
                return ResourceManager.GetString("C74___108202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108202___Name {
            get {
                return ResourceManager.GetString("C74___108202___Name", resourceCulture);
            }
        }
        
        internal static string C74___108202___SubGroup {
            get {
                return ResourceManager.GetString("C74___108202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108203___MainGroup {
            get {
                return ResourceManager.GetString("C74___108203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108203___Name {
            get {
                return ResourceManager.GetString("C74___108203___Name", resourceCulture);
            }
        }
        
        internal static string C74___108203___SubGroup {
            get {
                return ResourceManager.GetString("C74___108203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108204___MainGroup {
            get {
                return ResourceManager.GetString("C74___108204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108204___Name {
            get {
                return ResourceManager.GetString("C74___108204___Name", resourceCulture);
            }
        }
        
        internal static string C74___108204___SubGroup {
            get {
                return ResourceManager.GetString("C74___108204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108205___MainGroup {
            get {
                return ResourceManager.GetString("C74___108205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108205___Name {
            get {
                return ResourceManager.GetString("C74___108205___Name", resourceCulture);
            }
        }
        
        internal static string C74___108205___SubGroup {
            get {
                return ResourceManager.GetString("C74___108205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108206___MainGroup {
            get {
                return ResourceManager.GetString("C74___108206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108206___Name {
            get {
                return ResourceManager.GetString("C74___108206___Name", resourceCulture);
            }
        }
        
        internal static string C74___108206___SubGroup {
            get {
                return ResourceManager.GetString("C74___108206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108207___MainGroup {
            get {
                return ResourceManager.GetString("C74___108207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108207___Name {
            get {
                return ResourceManager.GetString("C74___108207___Name", resourceCulture);
            }
        }
        
        internal static string C74___108207___SubGroup {
            get {
                return ResourceManager.GetString("C74___108207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108208___MainGroup {
            get {
                return ResourceManager.GetString("C74___108208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108208___Name {
            get {
                return ResourceManager.GetString("C74___108208___Name", resourceCulture);
            }
        }
        
        internal static string C74___108208___SubGroup {
            get {
                return ResourceManager.GetString("C74___108208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108209___MainGroup {
            get {
                return ResourceManager.GetString("C74___108209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108209___Name {
            get {
                return ResourceManager.GetString("C74___108209___Name", resourceCulture);
            }
        }
        
        internal static string C74___108209___SubGroup {
            get {
                return ResourceManager.GetString("C74___108209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108210___MainGroup {
            get {
                return ResourceManager.GetString("C74___108210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108210___Name {
            get {
                return ResourceManager.GetString("C74___108210___Name", resourceCulture);
            }
        }
        
        internal static string C74___108210___SubGroup {
            get {
                return ResourceManager.GetString("C74___108210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108211___MainGroup {
            get {
                return ResourceManager.GetString("C74___108211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108211___Name {
            get {
                return ResourceManager.GetString("C74___108211___Name", resourceCulture);
            }
        }
        
        internal static string C74___108211___SubGroup {
            get {
                return ResourceManager.GetString("C74___108211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108212___MainGroup {
            get {
                return ResourceManager.GetString("C74___108212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108212___Name {
            get {
                return ResourceManager.GetString("C74___108212___Name", resourceCulture);
            }
        }
        
        internal static string C74___108212___SubGroup {
            get {
                return ResourceManager.GetString("C74___108212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108213___MainGroup {
            get {
                return ResourceManager.GetString("C74___108213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108213___Name {
            get {
                return ResourceManager.GetString("C74___108213___Name", resourceCulture);
            }
        }
        
        internal static string C74___108213___SubGroup {
            get {
                return ResourceManager.GetString("C74___108213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108214___MainGroup {
            get {
                return ResourceManager.GetString("C74___108214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108214___Name {
            get {
                return ResourceManager.GetString("C74___108214___Name", resourceCulture);
            }
        }
        
        internal static string C74___108214___SubGroup {
            get {
                return ResourceManager.GetString("C74___108214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108215___MainGroup {
            get {
                return ResourceManager.GetString("C74___108215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108215___Name {
            get {
                return ResourceManager.GetString("C74___108215___Name", resourceCulture);
            }
        }
        
        internal static string C74___108215___SubGroup {
            get {
                return ResourceManager.GetString("C74___108215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108216___MainGroup {
            get {
                return ResourceManager.GetString("C74___108216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108216___Name {
            get {
                return ResourceManager.GetString("C74___108216___Name", resourceCulture);
            }
        }
        
        internal static string C74___108216___SubGroup {
            get {
                return ResourceManager.GetString("C74___108216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108217___MainGroup {
            get {
                return ResourceManager.GetString("C74___108217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108217___Name {
            get {
                return ResourceManager.GetString("C74___108217___Name", resourceCulture);
            }
        }
        
        internal static string C74___108217___SubGroup {
            get {
                return ResourceManager.GetString("C74___108217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108218___MainGroup {
            get {
                return ResourceManager.GetString("C74___108218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108218___Name {
            get {
                return ResourceManager.GetString("C74___108218___Name", resourceCulture);
            }
        }
        
        internal static string C74___108218___SubGroup {
            get {
                return ResourceManager.GetString("C74___108218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108219___MainGroup {
            get {
                return ResourceManager.GetString("C74___108219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108219___Name {
            get {
                return ResourceManager.GetString("C74___108219___Name", resourceCulture);
            }
        }
        
        internal static string C74___108219___SubGroup {
            get {
                return ResourceManager.GetString("C74___108219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108220___MainGroup {
            get {
                return ResourceManager.GetString("C74___108220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108220___Name {
            get {
                return ResourceManager.GetString("C74___108220___Name", resourceCulture);
            }
        }
        
        internal static string C74___108220___SubGroup {
            get {
                return ResourceManager.GetString("C74___108220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108221___MainGroup {
            get {
                return ResourceManager.GetString("C74___108221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108221___Name {
            get {
                return ResourceManager.GetString("C74___108221___Name", resourceCulture);
            }
        }
        
        internal static string C74___108221___SubGroup {
            get {
                return ResourceManager.GetString("C74___108221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108222___MainGroup {
            get {
                return ResourceManager.GetString("C74___108222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108222___Name {
            get {
                return ResourceManager.GetString("C74___108222___Name", resourceCulture);
            }
        }
        
        internal static string C74___108222___SubGroup {
            get {
                return ResourceManager.GetString("C74___108222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108223___MainGroup {
            get {
                return ResourceManager.GetString("C74___108223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108223___Name {
            get {
                return ResourceManager.GetString("C74___108223___Name", resourceCulture);
            }
        }
        
        internal static string C74___108223___SubGroup {
            get {
                return ResourceManager.GetString("C74___108223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108224___MainGroup {
            get {
                return ResourceManager.GetString("C74___108224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108224___Name {
            get {
                return ResourceManager.GetString("C74___108224___Name", resourceCulture);
            }
        }
        
        internal static string C74___108224___SubGroup {
            get {
                return ResourceManager.GetString("C74___108224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108225___MainGroup {
            get {
                return ResourceManager.GetString("C74___108225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108225___Name {
            get {
                return ResourceManager.GetString("C74___108225___Name", resourceCulture);
            }
        }
        
        internal static string C74___108225___SubGroup {
            get {
                return ResourceManager.GetString("C74___108225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108226___MainGroup {
            get {
                return ResourceManager.GetString("C74___108226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108226___Name {
            get {
                return ResourceManager.GetString("C74___108226___Name", resourceCulture);
            }
        }
        
        internal static string C74___108226___SubGroup {
            get {
                return ResourceManager.GetString("C74___108226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___108227___MainGroup {
            get {
                return ResourceManager.GetString("C74___108227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___108227___Name {
            get {
                return ResourceManager.GetString("C74___108227___Name", resourceCulture);
            }
        }
        
        internal static string C74___108227___SubGroup {
            get {
                return ResourceManager.GetString("C74___108227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C74___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C74___109000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___109000____0___Name {
            get {
                return ResourceManager.GetString("C74___109000____0___Name", resourceCulture);
            }
        }
        
        internal static string C74___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C74___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___109000____1___Name {
            get {
                return ResourceManager.GetString("C74___109000____1___Name", resourceCulture);
            }
        }

        internal static string C74___109000___Description {
            get {
                return ResourceManager.GetString("C74___109000___Description", resourceCulture);
            }
        }
        
        internal static string C74___109000___MainGroup {
            get {
                return ResourceManager.GetString("C74___109000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C74___109000___Name {
            get {
                return ResourceManager.GetString("C74___109000___Name", resourceCulture);
            }
        }

        internal static string C74___109002___MainGroup {
            get {
                return ResourceManager.GetString("C74___109002___MainGroup", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
