namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C25___104144___Name {
            get {
                return ResourceManager.GetString("C25___104144___Name", resourceCulture);
            }
        }
        
        internal static string C25___104144___SubGroup {
            get {
                return ResourceManager.GetString("C25___104144___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104145___MainGroup {
            get {
                return ResourceManager.GetString("C25___104145___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104145___Name {
            get {
                return ResourceManager.GetString("C25___104145___Name", resourceCulture);
            }
        }
        
        internal static string C25___104145___SubGroup {
            get {
                return ResourceManager.GetString("C25___104145___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104146___MainGroup {
            get {
                return ResourceManager.GetString("C25___104146___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104146___Name {
            get {
                return ResourceManager.GetString("C25___104146___Name", resourceCulture);
            }
        }
        
        internal static string C25___104146___SubGroup {
            get {
                return ResourceManager.GetString("C25___104146___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104147___MainGroup {
            get {
                return ResourceManager.GetString("C25___104147___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104147___Name {
            get {
                return ResourceManager.GetString("C25___104147___Name", resourceCulture);
            }
        }
        
        internal static string C25___104147___SubGroup {
            get {
                return ResourceManager.GetString("C25___104147___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104148___MainGroup {
            get {
                return ResourceManager.GetString("C25___104148___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104148___Name {
            get {
                return ResourceManager.GetString("C25___104148___Name", resourceCulture);
            }
        }
        
        internal static string C25___104148___SubGroup {
            get {
                return ResourceManager.GetString("C25___104148___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104149___MainGroup {
            get {
                return ResourceManager.GetString("C25___104149___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104149___Name {
            get {
                return ResourceManager.GetString("C25___104149___Name", resourceCulture);
            }
        }
        
        internal static string C25___104149___SubGroup {
            get {
                return ResourceManager.GetString("C25___104149___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104150___MainGroup {
            get {
                return ResourceManager.GetString("C25___104150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104150___Name {
            get {
                return ResourceManager.GetString("C25___104150___Name", resourceCulture);
            }
        }
        
        internal static string C25___104150___SubGroup {
            get {
                return ResourceManager.GetString("C25___104150___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104151___MainGroup {
            get {
                return ResourceManager.GetString("C25___104151___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104151___Name {
            get {
                return ResourceManager.GetString("C25___104151___Name", resourceCulture);
            }
        }
        
        internal static string C25___104151___SubGroup {
            get {
                return ResourceManager.GetString("C25___104151___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104152___MainGroup {
            get {
                return ResourceManager.GetString("C25___104152___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104152___Name {
            get {
                return ResourceManager.GetString("C25___104152___Name", resourceCulture);
            }
        }
        
        internal static string C25___104152___SubGroup {
            get {
                return ResourceManager.GetString("C25___104152___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104153___MainGroup {
            get {
                return ResourceManager.GetString("C25___104153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104153___Name {
            get {
                return ResourceManager.GetString("C25___104153___Name", resourceCulture);
            }
        }
        
        internal static string C25___104153___SubGroup {
            get {
                return ResourceManager.GetString("C25___104153___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104154___MainGroup {
            get {
                return ResourceManager.GetString("C25___104154___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104154___Name {
            get {
                return ResourceManager.GetString("C25___104154___Name", resourceCulture);
            }
        }
        
        internal static string C25___104154___SubGroup {
            get {
                return ResourceManager.GetString("C25___104154___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104155___MainGroup {
            get {
                return ResourceManager.GetString("C25___104155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104155___Name {
            get {
                return ResourceManager.GetString("C25___104155___Name", resourceCulture);
            }
        }
        
        internal static string C25___104155___SubGroup {
            get {
                return ResourceManager.GetString("C25___104155___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104156___MainGroup {
            get {
                return ResourceManager.GetString("C25___104156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104156___Name {
            get {
                return ResourceManager.GetString("C25___104156___Name", resourceCulture);
            }
        }
        
        internal static string C25___104156___SubGroup {
            get {
                return ResourceManager.GetString("C25___104156___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104157___MainGroup {
            get {
                return ResourceManager.GetString("C25___104157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104157___Name {
            get {
                return ResourceManager.GetString("C25___104157___Name", resourceCulture);
            }
        }
        
        internal static string C25___104157___SubGroup {
            get {
                return ResourceManager.GetString("C25___104157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104158___MainGroup {
            get {
                return ResourceManager.GetString("C25___104158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104158___Name {
            get {
                return ResourceManager.GetString("C25___104158___Name", resourceCulture);
            }
        }
        
        internal static string C25___104158___SubGroup {
            get {
                return ResourceManager.GetString("C25___104158___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104159___MainGroup {
            get {
                return ResourceManager.GetString("C25___104159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104159___Name {
            get {
                return ResourceManager.GetString("C25___104159___Name", resourceCulture);
            }
        }
        
        internal static string C25___104159___SubGroup {
            get {
                return ResourceManager.GetString("C25___104159___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104160___MainGroup {
            get {
                return ResourceManager.GetString("C25___104160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104160___Name {
            get {
                return ResourceManager.GetString("C25___104160___Name", resourceCulture);
            }
        }
        
        internal static string C25___104160___SubGroup {
            get {
                return ResourceManager.GetString("C25___104160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104161___MainGroup {
            get {
                return ResourceManager.GetString("C25___104161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104161___Name {
            get {
                return ResourceManager.GetString("C25___104161___Name", resourceCulture);
            }
        }
        
        internal static string C25___104161___SubGroup {
            get {
                return ResourceManager.GetString("C25___104161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104162___MainGroup {
            get {
                return ResourceManager.GetString("C25___104162___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104162___Name {
            get {
                return ResourceManager.GetString("C25___104162___Name", resourceCulture);
            }
        }
        
        internal static string C25___104162___SubGroup {
            get {
                return ResourceManager.GetString("C25___104162___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104163___MainGroup {
            get {
                return ResourceManager.GetString("C25___104163___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104163___Name {
            get {
                return ResourceManager.GetString("C25___104163___Name", resourceCulture);
            }
        }
        
        internal static string C25___104163___SubGroup {
            get {
                return ResourceManager.GetString("C25___104163___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104164___MainGroup {
            get {
                return ResourceManager.GetString("C25___104164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104164___Name {
            get {
                return ResourceManager.GetString("C25___104164___Name", resourceCulture);
            }
        }
        
        internal static string C25___104164___SubGroup {
            get {
                return ResourceManager.GetString("C25___104164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104165___MainGroup {
            get {
                return ResourceManager.GetString("C25___104165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104165___Name {
            get {
                return ResourceManager.GetString("C25___104165___Name", resourceCulture);
            }
        }
        
        internal static string C25___104165___SubGroup {
            get {
                return ResourceManager.GetString("C25___104165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104166___MainGroup {
            get {
                return ResourceManager.GetString("C25___104166___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104166___Name {
            get {
                return ResourceManager.GetString("C25___104166___Name", resourceCulture);
            }
        }
        
        internal static string C25___104166___SubGroup {
            get {
                return ResourceManager.GetString("C25___104166___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104167___MainGroup {
            get {
                return ResourceManager.GetString("C25___104167___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104167___Name {
            get {
                return ResourceManager.GetString("C25___104167___Name", resourceCulture);
            }
        }
        
        internal static string C25___104167___SubGroup {
            get {
                return ResourceManager.GetString("C25___104167___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104168___MainGroup {
            get {
                return ResourceManager.GetString("C25___104168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104168___Name {
            get {
                return ResourceManager.GetString("C25___104168___Name", resourceCulture);
            }
        }
        
        internal static string C25___104168___SubGroup {
            get {
                return ResourceManager.GetString("C25___104168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104169___MainGroup {
            get {
                return ResourceManager.GetString("C25___104169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104169___Name {
            get {
                return ResourceManager.GetString("C25___104169___Name", resourceCulture);
            }
        }
        
        internal static string C25___104169___SubGroup {
            get {
                return ResourceManager.GetString("C25___104169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104170___MainGroup {
            get {
                return ResourceManager.GetString("C25___104170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104170___Name {
            get {
                return ResourceManager.GetString("C25___104170___Name", resourceCulture);
            }
        }
        
        internal static string C25___104170___SubGroup {
            get {
                return ResourceManager.GetString("C25___104170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104171___MainGroup {
            get {
                return ResourceManager.GetString("C25___104171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104171___Name {
            get {
                return ResourceManager.GetString("C25___104171___Name", resourceCulture);
            }
        }
        
        internal static string C25___104171___SubGroup {
            get {
                return ResourceManager.GetString("C25___104171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104172___MainGroup {
            get {
                return ResourceManager.GetString("C25___104172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104172___Name {
            get {
                return ResourceManager.GetString("C25___104172___Name", resourceCulture);
            }
        }
        
        internal static string C25___104172___SubGroup {
            get {
                return ResourceManager.GetString("C25___104172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104173___MainGroup {
            get {
                return ResourceManager.GetString("C25___104173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104173___Name {
            get {
                return ResourceManager.GetString("C25___104173___Name", resourceCulture);
            }
        }
        
        internal static string C25___104173___SubGroup {
            get {
                return ResourceManager.GetString("C25___104173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104174___MainGroup {
            get {
                return ResourceManager.GetString("C25___104174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104174___Name {
            get {
                return ResourceManager.GetString("C25___104174___Name", resourceCulture);
            }
        }
        
        internal static string C25___104174___SubGroup {
            get {
                return ResourceManager.GetString("C25___104174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104175___MainGroup {
            get {
                return ResourceManager.GetString("C25___104175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104175___Name {
            get {
                return ResourceManager.GetString("C25___104175___Name", resourceCulture);
            }
        }
        
        internal static string C25___104175___SubGroup {
            get {
                return ResourceManager.GetString("C25___104175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104176___MainGroup {
            get {
                return ResourceManager.GetString("C25___104176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104176___Name {
            get {
                return ResourceManager.GetString("C25___104176___Name", resourceCulture);
            }
        }
        
        internal static string C25___104176___SubGroup {
            get {
                return ResourceManager.GetString("C25___104176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104177___MainGroup {
            get {
                return ResourceManager.GetString("C25___104177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104177___Name {
            get {
                return ResourceManager.GetString("C25___104177___Name", resourceCulture);
            }
        }
        
        internal static string C25___104177___SubGroup {
            get {
                return ResourceManager.GetString("C25___104177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104178___MainGroup {
            get {
                return ResourceManager.GetString("C25___104178___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104178___Name {
            get {
                return ResourceManager.GetString("C25___104178___Name", resourceCulture);
            }
        }
        
        internal static string C25___104178___SubGroup {
            get {
                return ResourceManager.GetString("C25___104178___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104179___MainGroup {
            get {
                return ResourceManager.GetString("C25___104179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104179___Name {
            get {
                return ResourceManager.GetString("C25___104179___Name", resourceCulture);
            }
        }
        
        internal static string C25___104179___SubGroup {
            get {
                return ResourceManager.GetString("C25___104179___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104180___MainGroup {
            get {
                return ResourceManager.GetString("C25___104180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104180___Name {
            get {
                return ResourceManager.GetString("C25___104180___Name", resourceCulture);
            }
        }
        
        internal static string C25___104180___SubGroup {
            get {
                return ResourceManager.GetString("C25___104180___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104181___MainGroup {
            get {
                return ResourceManager.GetString("C25___104181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104181___Name {
            get {
                return ResourceManager.GetString("C25___104181___Name", resourceCulture);
            }
        }
        
        internal static string C25___104181___SubGroup {
            get {
                return ResourceManager.GetString("C25___104181___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104182___MainGroup {
            get {
                return ResourceManager.GetString("C25___104182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104182___Name {
            get {
                return ResourceManager.GetString("C25___104182___Name", resourceCulture);
            }
        }
        
        internal static string C25___104182___SubGroup {
            get {
                return ResourceManager.GetString("C25___104182___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104183___MainGroup {
            get {
                return ResourceManager.GetString("C25___104183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104183___Name {
            get {
                return ResourceManager.GetString("C25___104183___Name", resourceCulture);
            }
        }
        
        internal static string C25___104183___SubGroup {
            get {
                return ResourceManager.GetString("C25___104183___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104184___MainGroup {
            get {
                return ResourceManager.GetString("C25___104184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104184___Name {
            get {
                return ResourceManager.GetString("C25___104184___Name", resourceCulture);
            }
        }
        
        internal static string C25___104184___SubGroup {
            get {
                return ResourceManager.GetString("C25___104184___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104185___MainGroup {
            get {
                return ResourceManager.GetString("C25___104185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104185___Name {
            get {
                return ResourceManager.GetString("C25___104185___Name", resourceCulture);
            }
        }
        
        internal static string C25___104185___SubGroup {
            get {
                return ResourceManager.GetString("C25___104185___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104186___MainGroup {
            get {
                return ResourceManager.GetString("C25___104186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104186___Name {
            get {
                return ResourceManager.GetString("C25___104186___Name", resourceCulture);
            }
        }
        
        internal static string C25___104186___SubGroup {
            get {
                return ResourceManager.GetString("C25___104186___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104187___MainGroup {
            get {
                return ResourceManager.GetString("C25___104187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104187___Name {
            get {
                return ResourceManager.GetString("C25___104187___Name", resourceCulture);
            }
        }
        
        internal static string C25___104187___SubGroup {
            get {
                return ResourceManager.GetString("C25___104187___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104188___MainGroup {
            get {
                return ResourceManager.GetString("C25___104188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104188___Name {
            get {
                return ResourceManager.GetString("C25___104188___Name", resourceCulture);
            }
        }
        
        internal static string C25___104188___SubGroup {
            get {
                return ResourceManager.GetString("C25___104188___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104189___MainGroup {
            get {
                return ResourceManager.GetString("C25___104189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104189___Name {
            get {
                return ResourceManager.GetString("C25___104189___Name", resourceCulture);
            }
        }
        
        internal static string C25___104189___SubGroup {
            get {
                return ResourceManager.GetString("C25___104189___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104190___MainGroup {
            get {
                return ResourceManager.GetString("C25___104190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104190___Name {
            get {
                return ResourceManager.GetString("C25___104190___Name", resourceCulture);
            }
        }
        
        internal static string C25___104190___SubGroup {
            get {
                return ResourceManager.GetString("C25___104190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104191___MainGroup {
            get {
                return ResourceManager.GetString("C25___104191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104191___Name {
            get {
                return ResourceManager.GetString("C25___104191___Name", resourceCulture);
            }
        }
        
        internal static string C25___104191___SubGroup {
            get {
                return ResourceManager.GetString("C25___104191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104192___MainGroup {
            get {
                return ResourceManager.GetString("C25___104192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104192___Name {
            get {
                return ResourceManager.GetString("C25___104192___Name", resourceCulture);
            }
        }
        
        internal static string C25___104192___SubGroup {
            get {
                return ResourceManager.GetString("C25___104192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104193___MainGroup {
            get {
                return ResourceManager.GetString("C25___104193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104193___Name {
            get {
                return ResourceManager.GetString("C25___104193___Name", resourceCulture);
            }
        }
        
        internal static string C25___104193___SubGroup {
            get {
                return ResourceManager.GetString("C25___104193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104194___MainGroup {
            get {
                return ResourceManager.GetString("C25___104194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104194___Name {
            get {
                return ResourceManager.GetString("C25___104194___Name", resourceCulture);
            }
        }
        
        internal static string C25___104194___SubGroup {
            get {
                return ResourceManager.GetString("C25___104194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104195___MainGroup {
            get {
                return ResourceManager.GetString("C25___104195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104195___Name {
            get {
                return ResourceManager.GetString("C25___104195___Name", resourceCulture);
            }
        }
        
        internal static string C25___104195___SubGroup {
            get {
                return ResourceManager.GetString("C25___104195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104196___MainGroup {
            get {
                return ResourceManager.GetString("C25___104196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104196___Name {
            get {
                return ResourceManager.GetString("C25___104196___Name", resourceCulture);
            }
        }
        
        internal static string C25___104196___SubGroup {
            get {
                return ResourceManager.GetString("C25___104196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104197___MainGroup {
            get {
                return ResourceManager.GetString("C25___104197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104197___Name {
            get {
                return ResourceManager.GetString("C25___104197___Name", resourceCulture);
            }
        }
        
        internal static string C25___104197___SubGroup {
            get {
                return ResourceManager.GetString("C25___104197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104198___MainGroup {
            get {
                return ResourceManager.GetString("C25___104198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104198___Name {
            get {
                return ResourceManager.GetString("C25___104198___Name", resourceCulture);
            }
        }
        
        internal static string C25___104198___SubGroup {
            get {
                return ResourceManager.GetString("C25___104198___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104199___MainGroup {
            get {
                return ResourceManager.GetString("C25___104199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104199___Name {
            get {
                return ResourceManager.GetString("C25___104199___Name", resourceCulture);
            }
        }
        
        internal static string C25___104199___SubGroup {
            get {
                return ResourceManager.GetString("C25___104199___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104200______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104200______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104200______1___Name {
            get {
                return ResourceManager.GetString("C25___104200______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104200______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104200______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104200___MainGroup {
            get {
                return ResourceManager.GetString("C25___104200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104200___Name {
            get {
                return ResourceManager.GetString("C25___104200___Name", resourceCulture);
            }
        }
        
        internal static string C25___104200___SubGroup {
            get {
                return ResourceManager.GetString("C25___104200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104201______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104201______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104201______1___Name {
            get {
                return ResourceManager.GetString("C25___104201______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104201______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104201______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104201___MainGroup {
            get {
                return ResourceManager.GetString("C25___104201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104201___Name {
            get {
                return ResourceManager.GetString("C25___104201___Name", resourceCulture);
            }
        }
        
        internal static string C25___104201___SubGroup {
            get {
                return ResourceManager.GetString("C25___104201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104202______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104202______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104202______1___Name {
            get {
                return ResourceManager.GetString("C25___104202______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104202______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104202______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104202___MainGroup {
            get {
                return ResourceManager.GetString("C25___104202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104202___Name {
            get {
                return ResourceManager.GetString("C25___104202___Name", resourceCulture);
            }
        }
        
        internal static string C25___104202___SubGroup {
            get {
                return ResourceManager.GetString("C25___104202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104203______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104203______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104203______1___Name {
            get {
                return ResourceManager.GetString("C25___104203______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104203______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104203______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104203___MainGroup {
            get {
                return ResourceManager.GetString("C25___104203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104203___Name {
            get {
                return ResourceManager.GetString("C25___104203___Name", resourceCulture);
            }
        }
        
        internal static string C25___104203___SubGroup {
            get {
                return ResourceManager.GetString("C25___104203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104204______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104204______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104204______1___Name {
            get {
                return ResourceManager.GetString("C25___104204______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104204______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104204______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104204___MainGroup {
            get {
                return ResourceManager.GetString("C25___104204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104204___Name {
            get {
                return ResourceManager.GetString("C25___104204___Name", resourceCulture);
            }
        }
        
        internal static string C25___104204___SubGroup {
            get {
                return ResourceManager.GetString("C25___104204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104205______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104205______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104205______1___Name {
            get {
                return ResourceManager.GetString("C25___104205______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104205______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104205______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104205___MainGroup {
            get {
                return ResourceManager.GetString("C25___104205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104205___Name {
            get {
                return ResourceManager.GetString("C25___104205___Name", resourceCulture);
            }
        }
        
        internal static string C25___104205___SubGroup {
            get {
                return ResourceManager.GetString("C25___104205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104206______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___104206______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104206______1___Name {
            get {
                return ResourceManager.GetString("C25___104206______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___104206______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___104206______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104206___MainGroup {
            get {
                return ResourceManager.GetString("C25___104206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104206___Name {
            get {
                return ResourceManager.GetString("C25___104206___Name", resourceCulture);
            }
        }
        
        internal static string C25___104206___SubGroup {
            get {
                return ResourceManager.GetString("C25___104206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104207___MainGroup {
            get {
                return ResourceManager.GetString("C25___104207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104207___Name {
            get {
                return ResourceManager.GetString("C25___104207___Name", resourceCulture);
            }
        }
        
        internal static string C25___104207___SubGroup {
            get {
                return ResourceManager.GetString("C25___104207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104208___MainGroup {
            get {
                return ResourceManager.GetString("C25___104208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104208___Name {
            get {
                return ResourceManager.GetString("C25___104208___Name", resourceCulture);
            }
        }
        
        internal static string C25___104208___SubGroup {
            get {
                return ResourceManager.GetString("C25___104208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104209___MainGroup {
            get {
                return ResourceManager.GetString("C25___104209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104209___Name {
            get {
                return ResourceManager.GetString("C25___104209___Name", resourceCulture);
            }
        }
        
        internal static string C25___104209___SubGroup {
            get {
                return ResourceManager.GetString("C25___104209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___104210___MainGroup {
            get {
                return ResourceManager.GetString("C25___104210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___104210___Name {
            get {
                return ResourceManager.GetString("C25___104210___Name", resourceCulture);
            }
        }
        
        internal static string C25___104210___SubGroup {
            get {
                return ResourceManager.GetString("C25___104210___SubGroup", resourceCulture);
            }
        }
    }
}
