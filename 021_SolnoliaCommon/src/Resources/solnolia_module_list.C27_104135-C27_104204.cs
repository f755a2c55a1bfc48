namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        internal static string C27___104135___SubGroup {
            get {
                return ResourceManager.GetString("C27___104135___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104136___MainGroup {
            get {
                return ResourceManager.GetString("C27___104136___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104136___Name {
            get {
                return ResourceManager.GetString("C27___104136___Name", resourceCulture);
            }
        }
        
        internal static string C27___104136___SubGroup {
            get {
                return ResourceManager.GetString("C27___104136___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104137___MainGroup {
            get {
                return ResourceManager.GetString("C27___104137___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104137___Name {
            get {
                return ResourceManager.GetString("C27___104137___Name", resourceCulture);
            }
        }
        
        internal static string C27___104137___SubGroup {
            get {
                return ResourceManager.GetString("C27___104137___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104138___MainGroup {
            get {
                return ResourceManager.GetString("C27___104138___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104138___Name {
            get {
                return ResourceManager.GetString("C27___104138___Name", resourceCulture);
            }
        }
        
        internal static string C27___104138___SubGroup {
            get {
                return ResourceManager.GetString("C27___104138___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104139___MainGroup {
            get {
                return ResourceManager.GetString("C27___104139___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104139___Name {
            get {
                return ResourceManager.GetString("C27___104139___Name", resourceCulture);
            }
        }
        
        internal static string C27___104139___SubGroup {
            get {
                return ResourceManager.GetString("C27___104139___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104140___MainGroup {
            get {
                return ResourceManager.GetString("C27___104140___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104140___Name {
            get {
                return ResourceManager.GetString("C27___104140___Name", resourceCulture);
            }
        }
        
        internal static string C27___104140___SubGroup {
            get {
                return ResourceManager.GetString("C27___104140___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104141___MainGroup {
            get {
                return ResourceManager.GetString("C27___104141___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104141___Name {
            get {
                return ResourceManager.GetString("C27___104141___Name", resourceCulture);
            }
        }
        
        internal static string C27___104141___SubGroup {
            get {
                return ResourceManager.GetString("C27___104141___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104142___MainGroup {
            get {
                return ResourceManager.GetString("C27___104142___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104142___Name {
            get {
                return ResourceManager.GetString("C27___104142___Name", resourceCulture);
            }
        }
        
        internal static string C27___104142___SubGroup {
            get {
                return ResourceManager.GetString("C27___104142___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104143___MainGroup {
            get {
                return ResourceManager.GetString("C27___104143___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104143___Name {
            get {
                return ResourceManager.GetString("C27___104143___Name", resourceCulture);
            }
        }
        
        internal static string C27___104143___SubGroup {
            get {
                return ResourceManager.GetString("C27___104143___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104144___MainGroup {
            get {
                return ResourceManager.GetString("C27___104144___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104144___Name {
            get {
                return ResourceManager.GetString("C27___104144___Name", resourceCulture);
            }
        }
        
        internal static string C27___104144___SubGroup {
            get {
                return ResourceManager.GetString("C27___104144___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104145___MainGroup {
            get {
                return ResourceManager.GetString("C27___104145___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104145___Name {
            get {
                return ResourceManager.GetString("C27___104145___Name", resourceCulture);
            }
        }
        
        internal static string C27___104145___SubGroup {
            get {
                return ResourceManager.GetString("C27___104145___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104146___MainGroup {
            get {
                return ResourceManager.GetString("C27___104146___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104146___Name {
            get {
                return ResourceManager.GetString("C27___104146___Name", resourceCulture);
            }
        }
        
        internal static string C27___104146___SubGroup {
            get {
                return ResourceManager.GetString("C27___104146___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104147___MainGroup {
            get {
                return ResourceManager.GetString("C27___104147___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104147___Name {
            get {
                return ResourceManager.GetString("C27___104147___Name", resourceCulture);
            }
        }
        
        internal static string C27___104147___SubGroup {
            get {
                return ResourceManager.GetString("C27___104147___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104148___MainGroup {
            get {
                return ResourceManager.GetString("C27___104148___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104148___Name {
            get {
                return ResourceManager.GetString("C27___104148___Name", resourceCulture);
            }
        }
        
        internal static string C27___104148___SubGroup {
            get {
                return ResourceManager.GetString("C27___104148___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104149___MainGroup {
            get {
                return ResourceManager.GetString("C27___104149___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104149___Name {
            get {
                return ResourceManager.GetString("C27___104149___Name", resourceCulture);
            }
        }
        
        internal static string C27___104149___SubGroup {
            get {
                return ResourceManager.GetString("C27___104149___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104150___MainGroup {
            get {
                return ResourceManager.GetString("C27___104150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104150___Name {
            get {
                return ResourceManager.GetString("C27___104150___Name", resourceCulture);
            }
        }
        
        internal static string C27___104150___SubGroup {
            get {
                return ResourceManager.GetString("C27___104150___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104151___MainGroup {
            get {
                return ResourceManager.GetString("C27___104151___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104151___Name {
            get {
                return ResourceManager.GetString("C27___104151___Name", resourceCulture);
            }
        }
        
        internal static string C27___104151___SubGroup {
            get {
                return ResourceManager.GetString("C27___104151___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104152___MainGroup {
            get {
                return ResourceManager.GetString("C27___104152___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104152___Name {
            get {
                return ResourceManager.GetString("C27___104152___Name", resourceCulture);
            }
        }
        
        internal static string C27___104152___SubGroup {
            get {
                return ResourceManager.GetString("C27___104152___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104153___MainGroup {
            get {
                return ResourceManager.GetString("C27___104153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104153___Name {
            get {
                return ResourceManager.GetString("C27___104153___Name", resourceCulture);
            }
        }
        
        internal static string C27___104153___SubGroup {
            get {
                return ResourceManager.GetString("C27___104153___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104154___MainGroup {
            get {
                return ResourceManager.GetString("C27___104154___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104154___Name {
            get {
                return ResourceManager.GetString("C27___104154___Name", resourceCulture);
            }
        }
        
        internal static string C27___104154___SubGroup {
            get {
                return ResourceManager.GetString("C27___104154___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104155___MainGroup {
            get {
                return ResourceManager.GetString("C27___104155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104155___Name {
            get {
                return ResourceManager.GetString("C27___104155___Name", resourceCulture);
            }
        }
        
        internal static string C27___104155___SubGroup {
            get {
                return ResourceManager.GetString("C27___104155___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104156___MainGroup {
            get {
                return ResourceManager.GetString("C27___104156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104156___Name {
            get {
                return ResourceManager.GetString("C27___104156___Name", resourceCulture);
            }
        }
        
        internal static string C27___104156___SubGroup {
            get {
                return ResourceManager.GetString("C27___104156___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104157___MainGroup {
            get {
                return ResourceManager.GetString("C27___104157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104157___Name {
            get {
                return ResourceManager.GetString("C27___104157___Name", resourceCulture);
            }
        }
        
        internal static string C27___104157___SubGroup {
            get {
                return ResourceManager.GetString("C27___104157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104158___MainGroup {
            get {
                return ResourceManager.GetString("C27___104158___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104158___Name {
            get {
                return ResourceManager.GetString("C27___104158___Name", resourceCulture);
            }
        }
        
        internal static string C27___104158___SubGroup {
            get {
                return ResourceManager.GetString("C27___104158___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104159___MainGroup {
            get {
                return ResourceManager.GetString("C27___104159___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104159___Name {
            get {
                return ResourceManager.GetString("C27___104159___Name", resourceCulture);
            }
        }
        
        internal static string C27___104159___SubGroup {
            get {
                return ResourceManager.GetString("C27___104159___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104160___MainGroup {
            get {
                return ResourceManager.GetString("C27___104160___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104160___Name {
            get {
                return ResourceManager.GetString("C27___104160___Name", resourceCulture);
            }
        }
        
        internal static string C27___104160___SubGroup {
            get {
                return ResourceManager.GetString("C27___104160___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104161___MainGroup {
            get {
                return ResourceManager.GetString("C27___104161___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104161___Name {
            get {
                return ResourceManager.GetString("C27___104161___Name", resourceCulture);
            }
        }
        
        internal static string C27___104161___SubGroup {
            get {
                return ResourceManager.GetString("C27___104161___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104162___MainGroup {
            get {
                return ResourceManager.GetString("C27___104162___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104162___Name {
            get {
                return ResourceManager.GetString("C27___104162___Name", resourceCulture);
            }
        }
        
        internal static string C27___104162___SubGroup {
            get {
                return ResourceManager.GetString("C27___104162___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104163___MainGroup {
            get {
                return ResourceManager.GetString("C27___104163___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104163___Name {
            get {
                return ResourceManager.GetString("C27___104163___Name", resourceCulture);
            }
        }
        
        internal static string C27___104163___SubGroup {
            get {
                return ResourceManager.GetString("C27___104163___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104164___MainGroup {
            get {
                return ResourceManager.GetString("C27___104164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104164___Name {
            get {
                return ResourceManager.GetString("C27___104164___Name", resourceCulture);
            }
        }
        
        internal static string C27___104164___SubGroup {
            get {
                return ResourceManager.GetString("C27___104164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104165___MainGroup {
            get {
                return ResourceManager.GetString("C27___104165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104165___Name {
            get {
                return ResourceManager.GetString("C27___104165___Name", resourceCulture);
            }
        }
        
        internal static string C27___104165___SubGroup {
            get {
                return ResourceManager.GetString("C27___104165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104166___MainGroup {
            get {
                return ResourceManager.GetString("C27___104166___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104166___Name {
            get {
                return ResourceManager.GetString("C27___104166___Name", resourceCulture);
            }
        }
        
        internal static string C27___104166___SubGroup {
            get {
                return ResourceManager.GetString("C27___104166___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104167___MainGroup {
            get {
                return ResourceManager.GetString("C27___104167___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104167___Name {
            get {
                return ResourceManager.GetString("C27___104167___Name", resourceCulture);
            }
        }
        
        internal static string C27___104167___SubGroup {
            get {
                return ResourceManager.GetString("C27___104167___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104168___MainGroup {
            get {
                return ResourceManager.GetString("C27___104168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104168___Name {
            get {
                return ResourceManager.GetString("C27___104168___Name", resourceCulture);
            }
        }
        
        internal static string C27___104168___SubGroup {
            get {
                return ResourceManager.GetString("C27___104168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104169___MainGroup {
            get {
                return ResourceManager.GetString("C27___104169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104169___Name {
            get {
                return ResourceManager.GetString("C27___104169___Name", resourceCulture);
            }
        }
        
        internal static string C27___104169___SubGroup {
            get {
                return ResourceManager.GetString("C27___104169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104170___MainGroup {
            get {
                return ResourceManager.GetString("C27___104170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104170___Name {
            get {
                return ResourceManager.GetString("C27___104170___Name", resourceCulture);
            }
        }
        
        internal static string C27___104170___SubGroup {
            get {
                return ResourceManager.GetString("C27___104170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104171___MainGroup {
            get {
                return ResourceManager.GetString("C27___104171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104171___Name {
            get {
                return ResourceManager.GetString("C27___104171___Name", resourceCulture);
            }
        }
        
        internal static string C27___104171___SubGroup {
            get {
                return ResourceManager.GetString("C27___104171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104172___MainGroup {
            get {
                return ResourceManager.GetString("C27___104172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104172___Name {
            get {
                return ResourceManager.GetString("C27___104172___Name", resourceCulture);
            }
        }
        
        internal static string C27___104172___SubGroup {
            get {
                return ResourceManager.GetString("C27___104172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104173___MainGroup {
            get {
                return ResourceManager.GetString("C27___104173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104173___Name {
            get {
                return ResourceManager.GetString("C27___104173___Name", resourceCulture);
            }
        }
        
        internal static string C27___104173___SubGroup {
            get {
                return ResourceManager.GetString("C27___104173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104174___MainGroup {
            get {
                return ResourceManager.GetString("C27___104174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104174___Name {
            get {
                return ResourceManager.GetString("C27___104174___Name", resourceCulture);
            }
        }
        
        internal static string C27___104174___SubGroup {
            get {
                return ResourceManager.GetString("C27___104174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104175___MainGroup {
            get {
                return ResourceManager.GetString("C27___104175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104175___Name {
            get {
                return ResourceManager.GetString("C27___104175___Name", resourceCulture);
            }
        }
        
        internal static string C27___104175___SubGroup {
            get {
                return ResourceManager.GetString("C27___104175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104176___MainGroup {
            get {
                return ResourceManager.GetString("C27___104176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104176___Name {
            get {
                return ResourceManager.GetString("C27___104176___Name", resourceCulture);
            }
        }
        
        internal static string C27___104176___SubGroup {
            get {
                return ResourceManager.GetString("C27___104176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104177___MainGroup {
            get {
                return ResourceManager.GetString("C27___104177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104177___Name {
            get {
                return ResourceManager.GetString("C27___104177___Name", resourceCulture);
            }
        }
        
        internal static string C27___104177___SubGroup {
            get {
                return ResourceManager.GetString("C27___104177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104178___MainGroup {
            get {
                return ResourceManager.GetString("C27___104178___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104178___Name {
            get {
                return ResourceManager.GetString("C27___104178___Name", resourceCulture);
            }
        }
        
        internal static string C27___104178___SubGroup {
            get {
                return ResourceManager.GetString("C27___104178___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104179___MainGroup {
            get {
                return ResourceManager.GetString("C27___104179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104179___Name {
            get {
                return ResourceManager.GetString("C27___104179___Name", resourceCulture);
            }
        }
        
        internal static string C27___104179___SubGroup {
            get {
                return ResourceManager.GetString("C27___104179___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104180___MainGroup {
            get {
                return ResourceManager.GetString("C27___104180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104180___Name {
            get {
                return ResourceManager.GetString("C27___104180___Name", resourceCulture);
            }
        }
        
        internal static string C27___104180___SubGroup {
            get {
                return ResourceManager.GetString("C27___104180___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104181___MainGroup {
            get {
                return ResourceManager.GetString("C27___104181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104181___Name {
            get {
                return ResourceManager.GetString("C27___104181___Name", resourceCulture);
            }
        }
        
        internal static string C27___104181___SubGroup {
            get {
                return ResourceManager.GetString("C27___104181___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104182___MainGroup {
            get {
                return ResourceManager.GetString("C27___104182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104182___Name {
            get {
                return ResourceManager.GetString("C27___104182___Name", resourceCulture);
            }
        }
        
        internal static string C27___104182___SubGroup {
            get {
                return ResourceManager.GetString("C27___104182___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104183___MainGroup {
            get {
                return ResourceManager.GetString("C27___104183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104183___Name {
            get {
                return ResourceManager.GetString("C27___104183___Name", resourceCulture);
            }
        }
        
        internal static string C27___104183___SubGroup {
            get {
                return ResourceManager.GetString("C27___104183___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104184___MainGroup {
            get {
                return ResourceManager.GetString("C27___104184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104184___Name {
            get {
                return ResourceManager.GetString("C27___104184___Name", resourceCulture);
            }
        }
        
        internal static string C27___104184___SubGroup {
            get {
                return ResourceManager.GetString("C27___104184___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104185___MainGroup {
            get {
                return ResourceManager.GetString("C27___104185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104185___Name {
            get {
                return ResourceManager.GetString("C27___104185___Name", resourceCulture);
            }
        }
        
        internal static string C27___104185___SubGroup {
            get {
                return ResourceManager.GetString("C27___104185___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104186___MainGroup {
            get {
                return ResourceManager.GetString("C27___104186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104186___Name {
            get {
                return ResourceManager.GetString("C27___104186___Name", resourceCulture);
            }
        }
        
        internal static string C27___104186___SubGroup {
            get {
                return ResourceManager.GetString("C27___104186___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104187___MainGroup {
            get {
                return ResourceManager.GetString("C27___104187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104187___Name {
            get {
                return ResourceManager.GetString("C27___104187___Name", resourceCulture);
            }
        }
        
        internal static string C27___104187___SubGroup {
            get {
                return ResourceManager.GetString("C27___104187___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104188___MainGroup {
            get {
                return ResourceManager.GetString("C27___104188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104188___Name {
            get {
                return ResourceManager.GetString("C27___104188___Name", resourceCulture);
            }
        }
        
        internal static string C27___104188___SubGroup {
            get {
                return ResourceManager.GetString("C27___104188___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104189___MainGroup {
            get {
                return ResourceManager.GetString("C27___104189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104189___Name {
            get {
                return ResourceManager.GetString("C27___104189___Name", resourceCulture);
            }
        }
        
        internal static string C27___104189___SubGroup {
            get {
                return ResourceManager.GetString("C27___104189___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104190___MainGroup {
            get {
                return ResourceManager.GetString("C27___104190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104190___Name {
            get {
                return ResourceManager.GetString("C27___104190___Name", resourceCulture);
            }
        }
        
        internal static string C27___104190___SubGroup {
            get {
                return ResourceManager.GetString("C27___104190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104191___MainGroup {
            get {
                return ResourceManager.GetString("C27___104191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104191___Name {
            get {
                return ResourceManager.GetString("C27___104191___Name", resourceCulture);
            }
        }
        
        internal static string C27___104191___SubGroup {
            get {
                return ResourceManager.GetString("C27___104191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104192___MainGroup {
            get {
                return ResourceManager.GetString("C27___104192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104192___Name {
            get {
                return ResourceManager.GetString("C27___104192___Name", resourceCulture);
            }
        }
        
        internal static string C27___104192___SubGroup {
            get {
                return ResourceManager.GetString("C27___104192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104193___MainGroup {
            get {
                return ResourceManager.GetString("C27___104193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104193___Name {
            get {
                return ResourceManager.GetString("C27___104193___Name", resourceCulture);
            }
        }
        
        internal static string C27___104193___SubGroup {
            get {
                return ResourceManager.GetString("C27___104193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104194___MainGroup {
            get {
                return ResourceManager.GetString("C27___104194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104194___Name {
            get {
                return ResourceManager.GetString("C27___104194___Name", resourceCulture);
            }
        }
        
        internal static string C27___104194___SubGroup {
            get {
                return ResourceManager.GetString("C27___104194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104195___MainGroup {
            get {
                return ResourceManager.GetString("C27___104195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104195___Name {
            get {
                return ResourceManager.GetString("C27___104195___Name", resourceCulture);
            }
        }
        
        internal static string C27___104195___SubGroup {
            get {
                return ResourceManager.GetString("C27___104195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104196___MainGroup {
            get {
                return ResourceManager.GetString("C27___104196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104196___Name {
            get {
                return ResourceManager.GetString("C27___104196___Name", resourceCulture);
            }
        }
        
        internal static string C27___104196___SubGroup {
            get {
                return ResourceManager.GetString("C27___104196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104197___MainGroup {
            get {
                return ResourceManager.GetString("C27___104197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104197___Name {
            get {
                return ResourceManager.GetString("C27___104197___Name", resourceCulture);
            }
        }
        
        internal static string C27___104197___SubGroup {
            get {
                return ResourceManager.GetString("C27___104197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104198___MainGroup {
            get {
                return ResourceManager.GetString("C27___104198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104198___Name {
            get {
                return ResourceManager.GetString("C27___104198___Name", resourceCulture);
            }
        }
        
        internal static string C27___104198___SubGroup {
            get {
                return ResourceManager.GetString("C27___104198___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104199___MainGroup {
            get {
                return ResourceManager.GetString("C27___104199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104199___Name {
            get {
                return ResourceManager.GetString("C27___104199___Name", resourceCulture);
            }
        }
        
        internal static string C27___104199___SubGroup {
            get {
                return ResourceManager.GetString("C27___104199___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104200______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___104200______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104200______1___Name {
            get {
                return ResourceManager.GetString("C27___104200______1___Name", resourceCulture);
            }
        }
        
        internal static string C27___104200______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___104200______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104200___MainGroup {
            get {
                return ResourceManager.GetString("C27___104200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104200___Name {
            get {
                return ResourceManager.GetString("C27___104200___Name", resourceCulture);
            }
        }
        
        internal static string C27___104200___SubGroup {
            get {
                return ResourceManager.GetString("C27___104200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104201______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___104201______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104201______1___Name {
            get {
                return ResourceManager.GetString("C27___104201______1___Name", resourceCulture);
            }
        }
        
        internal static string C27___104201______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___104201______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104201___MainGroup {
            get {
                return ResourceManager.GetString("C27___104201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104201___Name {
            get {
                return ResourceManager.GetString("C27___104201___Name", resourceCulture);
            }
        }
        
        internal static string C27___104201___SubGroup {
            get {
                return ResourceManager.GetString("C27___104201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104202______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___104202______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104202______1___Name {
            get {
                return ResourceManager.GetString("C27___104202______1___Name", resourceCulture);
            }
        }
        
        internal static string C27___104202______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___104202______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104202___MainGroup {
            get {
                return ResourceManager.GetString("C27___104202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104202___Name {
            get {
                return ResourceManager.GetString("C27___104202___Name", resourceCulture);
            }
        }
        
        internal static string C27___104202___SubGroup {
            get {
                return ResourceManager.GetString("C27___104202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104203______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___104203______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104203______1___Name {
            get {
                return ResourceManager.GetString("C27___104203______1___Name", resourceCulture);
            }
        }
        
        internal static string C27___104203______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___104203______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104203___MainGroup {
            get {
                return ResourceManager.GetString("C27___104203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104203___Name {
            get {
                return ResourceManager.GetString("C27___104203___Name", resourceCulture);
            }
        }
        
        internal static string C27___104203___SubGroup {
            get {
                return ResourceManager.GetString("C27___104203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104204______1___MainGroup {
            get {
                return ResourceManager.GetString("C27___104204______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104204______1___Name {
            get {
                return ResourceManager.GetString("C27___104204______1___Name", resourceCulture);
            }
        }
        
        internal static string C27___104204______1___SubGroup {
            get {
                return ResourceManager.GetString("C27___104204______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104204___MainGroup {
            get {
                return ResourceManager.GetString("C27___104204___MainGroup", resourceCulture);
            }
        }
    }
}
