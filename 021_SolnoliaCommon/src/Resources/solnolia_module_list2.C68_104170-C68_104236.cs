namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C68___104170___Name {
            get {
                return ResourceManager.GetString("C68___104170___Name", resourceCulture);
            }
        }
        
        internal static string C68___104170___SubGroup {
            get {
                return ResourceManager.GetString("C68___104170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104171___MainGroup {
            get {
                return ResourceManager.GetString("C68___104171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104171___Name {
            get {
                return ResourceManager.GetString("C68___104171___Name", resourceCulture);
            }
        }
        
        internal static string C68___104171___SubGroup {
            get {
                return ResourceManager.GetString("C68___104171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104172___MainGroup {
            get {
                return ResourceManager.GetString("C68___104172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104172___Name {
            get {
                return ResourceManager.GetString("C68___104172___Name", resourceCulture);
            }
        }
        
        internal static string C68___104172___SubGroup {
            get {
                return ResourceManager.GetString("C68___104172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104173___MainGroup {
            get {
                return ResourceManager.GetString("C68___104173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104173___Name {
            get {
                return ResourceManager.GetString("C68___104173___Name", resourceCulture);
            }
        }
        
        internal static string C68___104173___SubGroup {
            get {
                return ResourceManager.GetString("C68___104173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104174___MainGroup {
            get {
                return ResourceManager.GetString("C68___104174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104174___Name {
            get {
                return ResourceManager.GetString("C68___104174___Name", resourceCulture);
            }
        }
        
        internal static string C68___104174___SubGroup {
            get {
                return ResourceManager.GetString("C68___104174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104175___MainGroup {
            get {
                return ResourceManager.GetString("C68___104175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104175___Name {
            get {
                return ResourceManager.GetString("C68___104175___Name", resourceCulture);
            }
        }
        
        internal static string C68___104175___SubGroup {
            get {
                return ResourceManager.GetString("C68___104175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104176___MainGroup {
            get {
                return ResourceManager.GetString("C68___104176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104176___Name {
            get {
                return ResourceManager.GetString("C68___104176___Name", resourceCulture);
            }
        }
        
        internal static string C68___104176___SubGroup {
            get {
                return ResourceManager.GetString("C68___104176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104177___MainGroup {
            get {
                return ResourceManager.GetString("C68___104177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104177___Name {
            get {
                return ResourceManager.GetString("C68___104177___Name", resourceCulture);
            }
        }
        
        internal static string C68___104177___SubGroup {
            get {
                return ResourceManager.GetString("C68___104177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104178___MainGroup {
            get {
                return ResourceManager.GetString("C68___104178___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104178___Name {
            get {
                return ResourceManager.GetString("C68___104178___Name", resourceCulture);
            }
        }
        
        internal static string C68___104178___SubGroup {
            get {
                return ResourceManager.GetString("C68___104178___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104179___MainGroup {
            get {
                return ResourceManager.GetString("C68___104179___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104179___Name {
            get {
                return ResourceManager.GetString("C68___104179___Name", resourceCulture);
            }
        }
        
        internal static string C68___104179___SubGroup {
            get {
                return ResourceManager.GetString("C68___104179___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104180___MainGroup {
            get {
                return ResourceManager.GetString("C68___104180___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104180___Name {
            get {
                return ResourceManager.GetString("C68___104180___Name", resourceCulture);
            }
        }
        
        internal static string C68___104180___SubGroup {
            get {
                return ResourceManager.GetString("C68___104180___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104181___MainGroup {
            get {
                return ResourceManager.GetString("C68___104181___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104181___Name {
            get {
                return ResourceManager.GetString("C68___104181___Name", resourceCulture);
            }
        }
        
        internal static string C68___104181___SubGroup {
            get {
                return ResourceManager.GetString("C68___104181___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104182___MainGroup {
            get {
                return ResourceManager.GetString("C68___104182___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104182___Name {
            get {
                return ResourceManager.GetString("C68___104182___Name", resourceCulture);
            }
        }
        
        internal static string C68___104182___SubGroup {
            get {
                return ResourceManager.GetString("C68___104182___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104183___MainGroup {
            get {
                return ResourceManager.GetString("C68___104183___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104183___Name {
            get {
                return ResourceManager.GetString("C68___104183___Name", resourceCulture);
            }
        }
        
        internal static string C68___104183___SubGroup {
            get {
                return ResourceManager.GetString("C68___104183___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104184___MainGroup {
            get {
                return ResourceManager.GetString("C68___104184___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104184___Name {
            get {
                return ResourceManager.GetString("C68___104184___Name", resourceCulture);
            }
        }
        
        internal static string C68___104184___SubGroup {
            get {
                return ResourceManager.GetString("C68___104184___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104185___MainGroup {
            get {
                return ResourceManager.GetString("C68___104185___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104185___Name {
            get {
                return ResourceManager.GetString("C68___104185___Name", resourceCulture);
            }
        }
        
        internal static string C68___104185___SubGroup {
            get {
                return ResourceManager.GetString("C68___104185___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104186___MainGroup {
            get {
                return ResourceManager.GetString("C68___104186___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104186___Name {
            get {
                return ResourceManager.GetString("C68___104186___Name", resourceCulture);
            }
        }
        
        internal static string C68___104186___SubGroup {
            get {
                return ResourceManager.GetString("C68___104186___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104187___MainGroup {
            get {
                return ResourceManager.GetString("C68___104187___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104187___Name {
            get {
                return ResourceManager.GetString("C68___104187___Name", resourceCulture);
            }
        }
        
        internal static string C68___104187___SubGroup {
            get {
                return ResourceManager.GetString("C68___104187___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104188___MainGroup {
            get {
                return ResourceManager.GetString("C68___104188___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104188___Name {
            get {
                return ResourceManager.GetString("C68___104188___Name", resourceCulture);
            }
        }
        
        internal static string C68___104188___SubGroup {
            get {
                return ResourceManager.GetString("C68___104188___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104189___MainGroup {
            get {
                return ResourceManager.GetString("C68___104189___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104189___Name {
            get {
                return ResourceManager.GetString("C68___104189___Name", resourceCulture);
            }
        }
        
        internal static string C68___104189___SubGroup {
            get {
                return ResourceManager.GetString("C68___104189___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104190___MainGroup {
            get {
                return ResourceManager.GetString("C68___104190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104190___Name {
            get {
                return ResourceManager.GetString("C68___104190___Name", resourceCulture);
            }
        }
        
        internal static string C68___104190___SubGroup {
            get {
                return ResourceManager.GetString("C68___104190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104191___MainGroup {
            get {
                return ResourceManager.GetString("C68___104191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104191___Name {
            get {
                return ResourceManager.GetString("C68___104191___Name", resourceCulture);
            }
        }
        
        internal static string C68___104191___SubGroup {
            get {
                return ResourceManager.GetString("C68___104191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104192___MainGroup {
            get {
                return ResourceManager.GetString("C68___104192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104192___Name {
            get {
                return ResourceManager.GetString("C68___104192___Name", resourceCulture);
            }
        }
        
        internal static string C68___104192___SubGroup {
            get {
                return ResourceManager.GetString("C68___104192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104193___MainGroup {
            get {
                return ResourceManager.GetString("C68___104193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104193___Name {
            get {
                return ResourceManager.GetString("C68___104193___Name", resourceCulture);
            }
        }
        
        internal static string C68___104193___SubGroup {
            get {
                return ResourceManager.GetString("C68___104193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104194___MainGroup {
            get {
                return ResourceManager.GetString("C68___104194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104194___Name {
            get {
                return ResourceManager.GetString("C68___104194___Name", resourceCulture);
            }
        }
        
        internal static string C68___104194___SubGroup {
            get {
                return ResourceManager.GetString("C68___104194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104195___MainGroup {
            get {
                return ResourceManager.GetString("C68___104195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104195___Name {
            get {
                return ResourceManager.GetString("C68___104195___Name", resourceCulture);
            }
        }
        
        internal static string C68___104195___SubGroup {
            get {
                return ResourceManager.GetString("C68___104195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104196___MainGroup {
            get {
                return ResourceManager.GetString("C68___104196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104196___Name {
            get {
                return ResourceManager.GetString("C68___104196___Name", resourceCulture);
            }
        }
        
        internal static string C68___104196___SubGroup {
            get {
                return ResourceManager.GetString("C68___104196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104197___MainGroup {
            get {
                return ResourceManager.GetString("C68___104197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104197___Name {
            get {
                return ResourceManager.GetString("C68___104197___Name", resourceCulture);
            }
        }
        
        internal static string C68___104197___SubGroup {
            get {
                return ResourceManager.GetString("C68___104197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104198___MainGroup {
            get {
                return ResourceManager.GetString("C68___104198___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104198___Name {
            get {
                return ResourceManager.GetString("C68___104198___Name", resourceCulture);
            }
        }
        
        internal static string C68___104198___SubGroup {
            get {
                return ResourceManager.GetString("C68___104198___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104199___MainGroup {
            get {
                return ResourceManager.GetString("C68___104199___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104199___Name {
            get {
                return ResourceManager.GetString("C68___104199___Name", resourceCulture);
            }
        }
        
        internal static string C68___104199___SubGroup {
            get {
                return ResourceManager.GetString("C68___104199___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104200______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104200______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104200______1___Name {
            get {
                return ResourceManager.GetString("C68___104200______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104200______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104200______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104200___MainGroup {
            get {
                return ResourceManager.GetString("C68___104200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104200___Name {
            get {
                return ResourceManager.GetString("C68___104200___Name", resourceCulture);
            }
        }
        
        internal static string C68___104200___SubGroup {
            get {
                return ResourceManager.GetString("C68___104200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104201______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104201______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104201______1___Name {
            get {
                return ResourceManager.GetString("C68___104201______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104201______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104201______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104201___MainGroup {
            get {
                return ResourceManager.GetString("C68___104201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104201___Name {
            get {
                return ResourceManager.GetString("C68___104201___Name", resourceCulture);
            }
        }
        
        internal static string C68___104201___SubGroup {
            get {
                return ResourceManager.GetString("C68___104201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104202______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104202______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104202______1___Name {
            get {
                return ResourceManager.GetString("C68___104202______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104202______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104202______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104202___MainGroup {
            get {
                return ResourceManager.GetString("C68___104202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104202___Name {
            get {
                return ResourceManager.GetString("C68___104202___Name", resourceCulture);
            }
        }
        
        internal static string C68___104202___SubGroup {
            get {
                return ResourceManager.GetString("C68___104202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104203______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104203______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104203______1___Name {
            get {
                return ResourceManager.GetString("C68___104203______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104203______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104203______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104203___MainGroup {
            get {
                return ResourceManager.GetString("C68___104203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104203___Name {
            get {
                return ResourceManager.GetString("C68___104203___Name", resourceCulture);
            }
        }
        
        internal static string C68___104203___SubGroup {
            get {
                return ResourceManager.GetString("C68___104203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104204______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104204______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104204______1___Name {
            get {
                return ResourceManager.GetString("C68___104204______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104204______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104204______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104204___MainGroup {
            get {
                return ResourceManager.GetString("C68___104204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104204___Name {
            get {
                return ResourceManager.GetString("C68___104204___Name", resourceCulture);
            }
        }
        
        internal static string C68___104204___SubGroup {
            get {
                return ResourceManager.GetString("C68___104204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104205______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104205______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104205______1___Name {
            get {
                return ResourceManager.GetString("C68___104205______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104205______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104205______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104205___MainGroup {
            get {
                return ResourceManager.GetString("C68___104205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104205___Name {
            get {
                return ResourceManager.GetString("C68___104205___Name", resourceCulture);
            }
        }
        
        internal static string C68___104205___SubGroup {
            get {
                return ResourceManager.GetString("C68___104205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104206______1___MainGroup {
            get {
                return ResourceManager.GetString("C68___104206______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104206______1___Name {
            get {
                return ResourceManager.GetString("C68___104206______1___Name", resourceCulture);
            }
        }
        
        internal static string C68___104206______1___SubGroup {
            get {
                return ResourceManager.GetString("C68___104206______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104206___MainGroup {
            get {
                return ResourceManager.GetString("C68___104206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104206___Name {
            get {
                return ResourceManager.GetString("C68___104206___Name", resourceCulture);
            }
        }
        
        internal static string C68___104206___SubGroup {
            get {
                return ResourceManager.GetString("C68___104206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104207___MainGroup {
            get {
                return ResourceManager.GetString("C68___104207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104207___Name {
            get {
                return ResourceManager.GetString("C68___104207___Name", resourceCulture);
            }
        }
        
        internal static string C68___104207___SubGroup {
            get {
                return ResourceManager.GetString("C68___104207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104208___MainGroup {
            get {
                return ResourceManager.GetString("C68___104208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104208___Name {
            get {
                return ResourceManager.GetString("C68___104208___Name", resourceCulture);
            }
        }
        
        internal static string C68___104208___SubGroup {
            get {
                return ResourceManager.GetString("C68___104208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104209___MainGroup {
            get {
                return ResourceManager.GetString("C68___104209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104209___Name {
            get {
                return ResourceManager.GetString("C68___104209___Name", resourceCulture);
            }
        }
        
        internal static string C68___104209___SubGroup {
            get {
                return ResourceManager.GetString("C68___104209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104210___MainGroup {
            get {
                return ResourceManager.GetString("C68___104210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104210___Name {
            get {
                return ResourceManager.GetString("C68___104210___Name", resourceCulture);
            }
        }
        
        internal static string C68___104210___SubGroup {
            get {
                return ResourceManager.GetString("C68___104210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104211___MainGroup {
            get {
                return ResourceManager.GetString("C68___104211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104211___Name {
            get {
                return ResourceManager.GetString("C68___104211___Name", resourceCulture);
            }
        }
        
        internal static string C68___104211___SubGroup {
            get {
                return ResourceManager.GetString("C68___104211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104212___MainGroup {
            get {
                return ResourceManager.GetString("C68___104212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104212___Name {
            get {
                return ResourceManager.GetString("C68___104212___Name", resourceCulture);
            }
        }
        
        internal static string C68___104212___SubGroup {
            get {
                return ResourceManager.GetString("C68___104212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104213___MainGroup {
            get {
                return ResourceManager.GetString("C68___104213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104213___Name {
            get {
                return ResourceManager.GetString("C68___104213___Name", resourceCulture);
            }
        }
        
        internal static string C68___104213___SubGroup {
            get {
                return ResourceManager.GetString("C68___104213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104214___MainGroup {
            get {
                return ResourceManager.GetString("C68___104214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104214___Name {
            get {
                return ResourceManager.GetString("C68___104214___Name", resourceCulture);
            }
        }
        
        internal static string C68___104214___SubGroup {
            get {
                return ResourceManager.GetString("C68___104214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104215___MainGroup {
            get {
                return ResourceManager.GetString("C68___104215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104215___Name {
            get {
                return ResourceManager.GetString("C68___104215___Name", resourceCulture);
            }
        }
        
        internal static string C68___104215___SubGroup {
            get {
                return ResourceManager.GetString("C68___104215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104216___MainGroup {
            get {
                return ResourceManager.GetString("C68___104216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104216___Name {
            get {
                return ResourceManager.GetString("C68___104216___Name", resourceCulture);
            }
        }
        
        internal static string C68___104216___SubGroup {
            get {
                return ResourceManager.GetString("C68___104216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104217___MainGroup {
            get {
                return ResourceManager.GetString("C68___104217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104217___Name {
            get {
                return ResourceManager.GetString("C68___104217___Name", resourceCulture);
            }
        }
        
        internal static string C68___104217___SubGroup {
            get {
                return ResourceManager.GetString("C68___104217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104218___MainGroup {
            get {
                return ResourceManager.GetString("C68___104218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104218___Name {
            get {
                return ResourceManager.GetString("C68___104218___Name", resourceCulture);
            }
        }
        
        internal static string C68___104218___SubGroup {
            get {
                return ResourceManager.GetString("C68___104218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104219___MainGroup {
            get {
                return ResourceManager.GetString("C68___104219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104219___Name {
            get {
                return ResourceManager.GetString("C68___104219___Name", resourceCulture);
            }
        }
        
        internal static string C68___104219___SubGroup {
            get {
                return ResourceManager.GetString("C68___104219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104220___MainGroup {
            get {
                return ResourceManager.GetString("C68___104220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104220___Name {
            get {
                return ResourceManager.GetString("C68___104220___Name", resourceCulture);
            }
        }
        
        internal static string C68___104220___SubGroup {
            get {
                return ResourceManager.GetString("C68___104220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104221___MainGroup {
            get {
                return ResourceManager.GetString("C68___104221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104221___Name {
            get {
                return ResourceManager.GetString("C68___104221___Name", resourceCulture);
            }
        }
        
        internal static string C68___104221___SubGroup {
            get {
                return ResourceManager.GetString("C68___104221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104222___MainGroup {
            get {
                return ResourceManager.GetString("C68___104222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104222___Name {
            get {
                return ResourceManager.GetString("C68___104222___Name", resourceCulture);
            }
        }
        
        internal static string C68___104222___SubGroup {
            get {
                return ResourceManager.GetString("C68___104222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104223___MainGroup {
            get {
                return ResourceManager.GetString("C68___104223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104223___Name {
            get {
                return ResourceManager.GetString("C68___104223___Name", resourceCulture);
            }
        }
        
        internal static string C68___104223___SubGroup {
            get {
                return ResourceManager.GetString("C68___104223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104224___MainGroup {
            get {
                return ResourceManager.GetString("C68___104224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104224___Name {
            get {
                return ResourceManager.GetString("C68___104224___Name", resourceCulture);
            }
        }
        
        internal static string C68___104224___SubGroup {
            get {
                return ResourceManager.GetString("C68___104224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104225___MainGroup {
            get {
                return ResourceManager.GetString("C68___104225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104225___Name {
            get {
                return ResourceManager.GetString("C68___104225___Name", resourceCulture);
            }
        }
        
        internal static string C68___104225___SubGroup {
            get {
                return ResourceManager.GetString("C68___104225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104226___MainGroup {
            get {
                return ResourceManager.GetString("C68___104226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104226___Name {
            get {
                return ResourceManager.GetString("C68___104226___Name", resourceCulture);
            }
        }
        
        internal static string C68___104226___SubGroup {
            get {
                return ResourceManager.GetString("C68___104226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104227___MainGroup {
            get {
                return ResourceManager.GetString("C68___104227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104227___Name {
            get {
                return ResourceManager.GetString("C68___104227___Name", resourceCulture);
            }
        }
        
        internal static string C68___104227___SubGroup {
            get {
                return ResourceManager.GetString("C68___104227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104228___MainGroup {
            get {
                return ResourceManager.GetString("C68___104228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104228___Name {
            get {
                return ResourceManager.GetString("C68___104228___Name", resourceCulture);
            }
        }
        
        internal static string C68___104228___SubGroup {
            get {
                return ResourceManager.GetString("C68___104228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104229___MainGroup {
            get {
                return ResourceManager.GetString("C68___104229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104229___Name {
            get {
                return ResourceManager.GetString("C68___104229___Name", resourceCulture);
            }
        }
        
        internal static string C68___104229___SubGroup {
            get {
                return ResourceManager.GetString("C68___104229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104230___MainGroup {
            get {
                return ResourceManager.GetString("C68___104230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104230___Name {
            get {
                return ResourceManager.GetString("C68___104230___Name", resourceCulture);
            }
        }
        
        internal static string C68___104230___SubGroup {
            get {
                return ResourceManager.GetString("C68___104230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104231___MainGroup {
            get {
                return ResourceManager.GetString("C68___104231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104231___Name {
            get {
                return ResourceManager.GetString("C68___104231___Name", resourceCulture);
            }
        }
        
        internal static string C68___104231___SubGroup {
            get {
                return ResourceManager.GetString("C68___104231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104232___MainGroup {
            get {
                return ResourceManager.GetString("C68___104232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104232___Name {
            get {
                return ResourceManager.GetString("C68___104232___Name", resourceCulture);
            }
        }
        
        internal static string C68___104232___SubGroup {
            get {
                return ResourceManager.GetString("C68___104232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104233___MainGroup {
            get {
                return ResourceManager.GetString("C68___104233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104233___Name {
            get {
                return ResourceManager.GetString("C68___104233___Name", resourceCulture);
            }
        }
        
        internal static string C68___104233___SubGroup {
            get {
                return ResourceManager.GetString("C68___104233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104234___MainGroup {
            get {
                return ResourceManager.GetString("C68___104234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104234___Name {
            get {
                return ResourceManager.GetString("C68___104234___Name", resourceCulture);
            }
        }
        
        internal static string C68___104234___SubGroup {
            get {
                return ResourceManager.GetString("C68___104234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104235___MainGroup {
            get {
                return ResourceManager.GetString("C68___104235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104235___Name {
            get {
                return ResourceManager.GetString("C68___104235___Name", resourceCulture);
            }
        }
        
        internal static string C68___104235___SubGroup {
            get {
                return ResourceManager.GetString("C68___104235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___104236___MainGroup {
            get {
                return ResourceManager.GetString("C68___104236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___104236___Name {
            get {
                return ResourceManager.GetString("C68___104236___Name", resourceCulture);
            }
        }
        
        internal static string C68___104236___SubGroup {
            get {
                return ResourceManager.GetString("C68___104236___SubGroup", resourceCulture);
            }
        }
    }
}
