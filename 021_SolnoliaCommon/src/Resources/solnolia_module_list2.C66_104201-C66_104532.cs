namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C66___104201___MainGroup {
            get {
                return ResourceManager.GetString("C66___104201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104201___Name {
            get {
                return ResourceManager.GetString("C66___104201___Name", resourceCulture);
            }
        }
        
        internal static string C66___104201___SubGroup {
            get {
                return ResourceManager.GetString("C66___104201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104202______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104202______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104202______1___Name {
            get {
                return ResourceManager.GetString("C66___104202______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104202______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104202______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104202___MainGroup {
            get {
                return ResourceManager.GetString("C66___104202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104202___Name {
            get {
                return ResourceManager.GetString("C66___104202___Name", resourceCulture);
            }
        }
        
        internal static string C66___104202___SubGroup {
            get {
                return ResourceManager.GetString("C66___104202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104203______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104203______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104203______1___Name {
            get {
                return ResourceManager.GetString("C66___104203______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104203______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104203______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104203___MainGroup {
            get {
                return ResourceManager.GetString("C66___104203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104203___Name {
            get {
                return ResourceManager.GetString("C66___104203___Name", resourceCulture);
            }
        }
        
        internal static string C66___104203___SubGroup {
            get {
                return ResourceManager.GetString("C66___104203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104204______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104204______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104204______1___Name {
            get {
                return ResourceManager.GetString("C66___104204______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104204______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104204______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104204___MainGroup {
            get {
                return ResourceManager.GetString("C66___104204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104204___Name {
            get {
                return ResourceManager.GetString("C66___104204___Name", resourceCulture);
            }
        }
        
        internal static string C66___104204___SubGroup {
            get {
                return ResourceManager.GetString("C66___104204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104205______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104205______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104205______1___Name {
            get {
                return ResourceManager.GetString("C66___104205______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104205______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104205______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104205___MainGroup {
            get {
                return ResourceManager.GetString("C66___104205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104205___Name {
            get {
                return ResourceManager.GetString("C66___104205___Name", resourceCulture);
            }
        }
        
        internal static string C66___104205___SubGroup {
            get {
                return ResourceManager.GetString("C66___104205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104206______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104206______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104206______1___Name {
            get {
                return ResourceManager.GetString("C66___104206______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104206______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104206______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104206___MainGroup {
            get {
                return ResourceManager.GetString("C66___104206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104206___Name {
            get {
                return ResourceManager.GetString("C66___104206___Name", resourceCulture);
            }
        }
        
        internal static string C66___104206___SubGroup {
            get {
                return ResourceManager.GetString("C66___104206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104207___MainGroup {
            get {
                return ResourceManager.GetString("C66___104207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104207___Name {
            get {
                return ResourceManager.GetString("C66___104207___Name", resourceCulture);
            }
        }
        
        internal static string C66___104207___SubGroup {
            get {
                return ResourceManager.GetString("C66___104207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104208___MainGroup {
            get {
                return ResourceManager.GetString("C66___104208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104208___Name {
            get {
                return ResourceManager.GetString("C66___104208___Name", resourceCulture);
            }
        }
        
        internal static string C66___104208___SubGroup {
            get {
                return ResourceManager.GetString("C66___104208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104209___MainGroup {
            get {
                return ResourceManager.GetString("C66___104209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104209___Name {
            get {
                return ResourceManager.GetString("C66___104209___Name", resourceCulture);
            }
        }
        
        internal static string C66___104209___SubGroup {
            get {
                return ResourceManager.GetString("C66___104209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104210___MainGroup {
            get {
                return ResourceManager.GetString("C66___104210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104210___Name {
            get {
                return ResourceManager.GetString("C66___104210___Name", resourceCulture);
            }
        }
        
        internal static string C66___104210___SubGroup {
            get {
                return ResourceManager.GetString("C66___104210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104211___MainGroup {
            get {
                return ResourceManager.GetString("C66___104211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104211___Name {
            get {
                return ResourceManager.GetString("C66___104211___Name", resourceCulture);
            }
        }
        
        internal static string C66___104211___SubGroup {
            get {
                return ResourceManager.GetString("C66___104211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104212___MainGroup {
            get {
                return ResourceManager.GetString("C66___104212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104212___Name {
            get {
                return ResourceManager.GetString("C66___104212___Name", resourceCulture);
            }
        }
        
        internal static string C66___104212___SubGroup {
            get {
                return ResourceManager.GetString("C66___104212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104213___MainGroup {
            get {
                return ResourceManager.GetString("C66___104213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104213___Name {
            get {
                return ResourceManager.GetString("C66___104213___Name", resourceCulture);
            }
        }
        
        internal static string C66___104213___SubGroup {
            get {
                return ResourceManager.GetString("C66___104213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104214___MainGroup {
            get {
                return ResourceManager.GetString("C66___104214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104214___Name {
            get {
                return ResourceManager.GetString("C66___104214___Name", resourceCulture);
            }
        }
        
        internal static string C66___104214___SubGroup {
            get {
                return ResourceManager.GetString("C66___104214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104215___MainGroup {
            get {
                return ResourceManager.GetString("C66___104215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104215___Name {
            get {
                return ResourceManager.GetString("C66___104215___Name", resourceCulture);
            }
        }
        
        internal static string C66___104215___SubGroup {
            get {
                return ResourceManager.GetString("C66___104215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104216___MainGroup {
            get {
                return ResourceManager.GetString("C66___104216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104216___Name {
            get {
                return ResourceManager.GetString("C66___104216___Name", resourceCulture);
            }
        }
        
        internal static string C66___104216___SubGroup {
            get {
                return ResourceManager.GetString("C66___104216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104217___MainGroup {
            get {
                return ResourceManager.GetString("C66___104217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104217___Name {
            get {
                return ResourceManager.GetString("C66___104217___Name", resourceCulture);
            }
        }
        
        internal static string C66___104217___SubGroup {
            get {
                return ResourceManager.GetString("C66___104217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104218___MainGroup {
            get {
                return ResourceManager.GetString("C66___104218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104218___Name {
            get {
                return ResourceManager.GetString("C66___104218___Name", resourceCulture);
            }
        }
        
        internal static string C66___104218___SubGroup {
            get {
                return ResourceManager.GetString("C66___104218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104219___MainGroup {
            get {
                return ResourceManager.GetString("C66___104219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104219___Name {
            get {
                return ResourceManager.GetString("C66___104219___Name", resourceCulture);
            }
        }
        
        internal static string C66___104219___SubGroup {
            get {
                return ResourceManager.GetString("C66___104219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104220___MainGroup {
            get {
                return ResourceManager.GetString("C66___104220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104220___Name {
            get {
                return ResourceManager.GetString("C66___104220___Name", resourceCulture);
            }
        }
        
        internal static string C66___104220___SubGroup {
            get {
                return ResourceManager.GetString("C66___104220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104221___MainGroup {
            get {
                return ResourceManager.GetString("C66___104221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104221___Name {
            get {
                return ResourceManager.GetString("C66___104221___Name", resourceCulture);
            }
        }
        
        internal static string C66___104221___SubGroup {
            get {
                return ResourceManager.GetString("C66___104221___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104222___MainGroup {
            get {
                return ResourceManager.GetString("C66___104222___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104222___Name {
            get {
                return ResourceManager.GetString("C66___104222___Name", resourceCulture);
            }
        }
        
        internal static string C66___104222___SubGroup {
            get {
                return ResourceManager.GetString("C66___104222___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104223___MainGroup {
            get {
                return ResourceManager.GetString("C66___104223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104223___Name {
            get {
                return ResourceManager.GetString("C66___104223___Name", resourceCulture);
            }
        }
        
        internal static string C66___104223___SubGroup {
            get {
                return ResourceManager.GetString("C66___104223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104224___MainGroup {
            get {
                return ResourceManager.GetString("C66___104224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104224___Name {
            get {
                return ResourceManager.GetString("C66___104224___Name", resourceCulture);
            }
        }
        
        internal static string C66___104224___SubGroup {
            get {
                return ResourceManager.GetString("C66___104224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104225___MainGroup {
            get {
                return ResourceManager.GetString("C66___104225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104225___Name {
            get {
                return ResourceManager.GetString("C66___104225___Name", resourceCulture);
            }
        }
        
        internal static string C66___104225___SubGroup {
            get {
                return ResourceManager.GetString("C66___104225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104226___MainGroup {
            get {
                return ResourceManager.GetString("C66___104226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104226___Name {
            get {
                return ResourceManager.GetString("C66___104226___Name", resourceCulture);
            }
        }
        
        internal static string C66___104226___SubGroup {
            get {
                return ResourceManager.GetString("C66___104226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104227___MainGroup {
            get {
                return ResourceManager.GetString("C66___104227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104227___Name {
            get {
                return ResourceManager.GetString("C66___104227___Name", resourceCulture);
            }
        }
        
        internal static string C66___104227___SubGroup {
            get {
                return ResourceManager.GetString("C66___104227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104228___MainGroup {
            get {
                return ResourceManager.GetString("C66___104228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104228___Name {
            get {
                return ResourceManager.GetString("C66___104228___Name", resourceCulture);
            }
        }
        
        internal static string C66___104228___SubGroup {
            get {
                return ResourceManager.GetString("C66___104228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104229___MainGroup {
            get {
                return ResourceManager.GetString("C66___104229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104229___Name {
            get {
                return ResourceManager.GetString("C66___104229___Name", resourceCulture);
            }
        }
        
        internal static string C66___104229___SubGroup {
            get {
                return ResourceManager.GetString("C66___104229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104230___MainGroup {
            get {
                return ResourceManager.GetString("C66___104230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104230___Name {
            get {
                return ResourceManager.GetString("C66___104230___Name", resourceCulture);
            }
        }
        
        internal static string C66___104230___SubGroup {
            get {
                return ResourceManager.GetString("C66___104230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104231___MainGroup {
            get {
                return ResourceManager.GetString("C66___104231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104231___Name {
            get {
                return ResourceManager.GetString("C66___104231___Name", resourceCulture);
            }
        }
        
        internal static string C66___104231___SubGroup {
            get {
                return ResourceManager.GetString("C66___104231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104232___MainGroup {
            get {
                return ResourceManager.GetString("C66___104232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104232___Name {
            get {
                return ResourceManager.GetString("C66___104232___Name", resourceCulture);
            }
        }
        
        internal static string C66___104232___SubGroup {
            get {
                return ResourceManager.GetString("C66___104232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104233___MainGroup {
            get {
                return ResourceManager.GetString("C66___104233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104233___Name {
            get {
                return ResourceManager.GetString("C66___104233___Name", resourceCulture);
            }
        }
        
        internal static string C66___104233___SubGroup {
            get {
                return ResourceManager.GetString("C66___104233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104234___MainGroup {
            get {
                return ResourceManager.GetString("C66___104234___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104234___Name {
            get {
                return ResourceManager.GetString("C66___104234___Name", resourceCulture);
            }
        }
        
        internal static string C66___104234___SubGroup {
            get {
                return ResourceManager.GetString("C66___104234___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104235___MainGroup {
            get {
                return ResourceManager.GetString("C66___104235___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104235___Name {
            get {
                return ResourceManager.GetString("C66___104235___Name", resourceCulture);
            }
        }
        
        internal static string C66___104235___SubGroup {
            get {
                return ResourceManager.GetString("C66___104235___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104236___MainGroup {
            get {
                return ResourceManager.GetString("C66___104236___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104236___Name {
            get {
                return ResourceManager.GetString("C66___104236___Name", resourceCulture);
            }
        }
        
        internal static string C66___104236___SubGroup {
            get {
                return ResourceManager.GetString("C66___104236___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104237___MainGroup {
            get {
                return ResourceManager.GetString("C66___104237___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104237___Name {
            get {
                return ResourceManager.GetString("C66___104237___Name", resourceCulture);
            }
        }
        
        internal static string C66___104237___SubGroup {
            get {
                return ResourceManager.GetString("C66___104237___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104238___MainGroup {
            get {
                return ResourceManager.GetString("C66___104238___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104238___Name {
            get {
                return ResourceManager.GetString("C66___104238___Name", resourceCulture);
            }
        }
        
        internal static string C66___104238___SubGroup {
            get {
                return ResourceManager.GetString("C66___104238___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104239___MainGroup {
            get {
                return ResourceManager.GetString("C66___104239___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104239___Name {
            get {
                return ResourceManager.GetString("C66___104239___Name", resourceCulture);
            }
        }
        
        internal static string C66___104239___SubGroup {
            get {
                return ResourceManager.GetString("C66___104239___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104240___MainGroup {
            get {
                return ResourceManager.GetString("C66___104240___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104240___Name {
            get {
                return ResourceManager.GetString("C66___104240___Name", resourceCulture);
            }
        }
        
        internal static string C66___104240___SubGroup {
            get {
                return ResourceManager.GetString("C66___104240___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104241___MainGroup {
            get {
                return ResourceManager.GetString("C66___104241___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104241___Name {
            get {
                return ResourceManager.GetString("C66___104241___Name", resourceCulture);
            }
        }
        
        internal static string C66___104241___SubGroup {
            get {
                return ResourceManager.GetString("C66___104241___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104242___MainGroup {
            get {
                return ResourceManager.GetString("C66___104242___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104242___Name {
            get {
                return ResourceManager.GetString("C66___104242___Name", resourceCulture);
            }
        }
        
        internal static string C66___104242___SubGroup {
            get {
                return ResourceManager.GetString("C66___104242___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104243___MainGroup {
            get {
                return ResourceManager.GetString("C66___104243___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104243___Name {
            get {
                return ResourceManager.GetString("C66___104243___Name", resourceCulture);
            }
        }
        
        internal static string C66___104243___SubGroup {
            get {
                return ResourceManager.GetString("C66___104243___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104244___MainGroup {
            get {
                return ResourceManager.GetString("C66___104244___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104244___Name {
            get {
                return ResourceManager.GetString("C66___104244___Name", resourceCulture);
            }
        }
        
        internal static string C66___104244___SubGroup {
            get {
                return ResourceManager.GetString("C66___104244___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104245___MainGroup {
            get {
                return ResourceManager.GetString("C66___104245___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104245___Name {
            get {
                return ResourceManager.GetString("C66___104245___Name", resourceCulture);
            }
        }
        
        internal static string C66___104245___SubGroup {
            get {
                return ResourceManager.GetString("C66___104245___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104246___MainGroup {
            get {
                return ResourceManager.GetString("C66___104246___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104246___Name {
            get {
                return ResourceManager.GetString("C66___104246___Name", resourceCulture);
            }
        }
        
        internal static string C66___104246___SubGroup {
            get {
                return ResourceManager.GetString("C66___104246___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104247___MainGroup {
            get {
                return ResourceManager.GetString("C66___104247___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104247___Name {
            get {
                return ResourceManager.GetString("C66___104247___Name", resourceCulture);
            }
        }
        
        internal static string C66___104247___SubGroup {
            get {
                return ResourceManager.GetString("C66___104247___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104248___MainGroup {
            get {
                return ResourceManager.GetString("C66___104248___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104248___Name {
            get {
                return ResourceManager.GetString("C66___104248___Name", resourceCulture);
            }
        }
        
        internal static string C66___104248___SubGroup {
            get {
                return ResourceManager.GetString("C66___104248___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104249___MainGroup {
            get {
                return ResourceManager.GetString("C66___104249___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104249___Name {
            get {
                return ResourceManager.GetString("C66___104249___Name", resourceCulture);
            }
        }
        
        internal static string C66___104249___SubGroup {
            get {
                return ResourceManager.GetString("C66___104249___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104250______1___MainGroup {
            get {
                return ResourceManager.GetString("C66___104250______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104250______1___Name {
            get {
                return ResourceManager.GetString("C66___104250______1___Name", resourceCulture);
            }
        }
        
        internal static string C66___104250______1___SubGroup {
            get {
                return ResourceManager.GetString("C66___104250______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104250___MainGroup {
            get {
                return ResourceManager.GetString("C66___104250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104250___Name {
            get {
                return ResourceManager.GetString("C66___104250___Name", resourceCulture);
            }
        }
        
        internal static string C66___104250___SubGroup {
            get {
                return ResourceManager.GetString("C66___104250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104251___MainGroup {
            get {
                return ResourceManager.GetString("C66___104251___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104251___Name {
            get {
                return ResourceManager.GetString("C66___104251___Name", resourceCulture);
            }
        }
        
        internal static string C66___104251___SubGroup {
            get {
                return ResourceManager.GetString("C66___104251___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104252___MainGroup {
            get {
                return ResourceManager.GetString("C66___104252___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104252___Name {
            get {
                return ResourceManager.GetString("C66___104252___Name", resourceCulture);
            }
        }
        
        internal static string C66___104252___SubGroup {
            get {
                return ResourceManager.GetString("C66___104252___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104253___MainGroup {
            get {
                return ResourceManager.GetString("C66___104253___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104253___Name {
            get {
                return ResourceManager.GetString("C66___104253___Name", resourceCulture);
            }
        }
        
        internal static string C66___104253___SubGroup {
            get {
                return ResourceManager.GetString("C66___104253___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104254___MainGroup {
            get {
                return ResourceManager.GetString("C66___104254___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104254___Name {
            get {
                return ResourceManager.GetString("C66___104254___Name", resourceCulture);
            }
        }
        
        internal static string C66___104254___SubGroup {
            get {
                return ResourceManager.GetString("C66___104254___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104255___MainGroup {
            get {
                return ResourceManager.GetString("C66___104255___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104255___Name {
            get {
                return ResourceManager.GetString("C66___104255___Name", resourceCulture);
            }
        }
        
        internal static string C66___104255___SubGroup {
            get {
                return ResourceManager.GetString("C66___104255___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104256___MainGroup {
            get {
                return ResourceManager.GetString("C66___104256___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104256___Name {
            get {
                return ResourceManager.GetString("C66___104256___Name", resourceCulture);
            }
        }
        
        internal static string C66___104256___SubGroup {
            get {
                return ResourceManager.GetString("C66___104256___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104500___MainGroup {
            get {
                return ResourceManager.GetString("C66___104500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104500___Name {
            get {
                return ResourceManager.GetString("C66___104500___Name", resourceCulture);
            }
        }
        
        internal static string C66___104500___SubGroup {
            get {
                return ResourceManager.GetString("C66___104500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104501___MainGroup {
            get {
                return ResourceManager.GetString("C66___104501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104501___Name {
            get {
                return ResourceManager.GetString("C66___104501___Name", resourceCulture);
            }
        }
        
        internal static string C66___104501___SubGroup {
            get {
                return ResourceManager.GetString("C66___104501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104502___MainGroup {
            get {
                return ResourceManager.GetString("C66___104502___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104502___Name {
            get {
                return ResourceManager.GetString("C66___104502___Name", resourceCulture);
            }
        }
        
        internal static string C66___104502___SubGroup {
            get {
                return ResourceManager.GetString("C66___104502___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104503___MainGroup {
            get {
                return ResourceManager.GetString("C66___104503___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104503___Name {
            get {
                return ResourceManager.GetString("C66___104503___Name", resourceCulture);
            }
        }
        
        internal static string C66___104503___SubGroup {
            get {
                return ResourceManager.GetString("C66___104503___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104504___MainGroup {
            get {
                return ResourceManager.GetString("C66___104504___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104504___Name {
            get {
                return ResourceManager.GetString("C66___104504___Name", resourceCulture);
            }
        }
        
        internal static string C66___104504___SubGroup {
            get {
                return ResourceManager.GetString("C66___104504___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104505___MainGroup {
            get {
                return ResourceManager.GetString("C66___104505___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104505___Name {
            get {
                return ResourceManager.GetString("C66___104505___Name", resourceCulture);
            }
        }
        
        internal static string C66___104505___SubGroup {
            get {
                return ResourceManager.GetString("C66___104505___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104506___MainGroup {
            get {
                return ResourceManager.GetString("C66___104506___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104506___Name {
            get {
                return ResourceManager.GetString("C66___104506___Name", resourceCulture);
            }
        }
        
        internal static string C66___104506___SubGroup {
            get {
                return ResourceManager.GetString("C66___104506___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104507___MainGroup {
            get {
                return ResourceManager.GetString("C66___104507___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104507___Name {
            get {
                return ResourceManager.GetString("C66___104507___Name", resourceCulture);
            }
        }
        
        internal static string C66___104507___SubGroup {
            get {
                return ResourceManager.GetString("C66___104507___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104508___MainGroup {
            get {
                return ResourceManager.GetString("C66___104508___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104508___Name {
            get {
                return ResourceManager.GetString("C66___104508___Name", resourceCulture);
            }
        }
        
        internal static string C66___104508___SubGroup {
            get {
                return ResourceManager.GetString("C66___104508___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104509___MainGroup {
            get {
                return ResourceManager.GetString("C66___104509___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104509___Name {
            get {
                return ResourceManager.GetString("C66___104509___Name", resourceCulture);
            }
        }
        
        internal static string C66___104509___SubGroup {
            get {
                return ResourceManager.GetString("C66___104509___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104531___MainGroup {
            get {
                return ResourceManager.GetString("C66___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104531___Name {
            get {
                return ResourceManager.GetString("C66___104531___Name", resourceCulture);
            }
        }
        
        internal static string C66___104531___SubGroup {
            get {
                return ResourceManager.GetString("C66___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___104532___MainGroup {
            get {
                return ResourceManager.GetString("C66___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___104532___Name {
            get {
                return ResourceManager.GetString("C66___104532___Name", resourceCulture);
            }
        }
    }
}
